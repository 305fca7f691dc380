/*
 * Holds the shared static level number, sets it to 1 on Start, and shows it in guiText every
 * frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Level1 : MonoBehaviour
{
	[NonSerialized]
	public static int level;

	public virtual void Start()
	{
		level = 1;
	}

	public virtual void Update()
	{
		guiText.text = RuntimeServices.op_Addition("Level", level);
	}

	public virtual void Main()
	{
	}
}
