/*
 * Sets the shared Level1.level to 17 on Start and shows it in guiText every frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Level17 : MonoBehaviour
{
	public virtual void Start()
	{
		Level1.level = 17;
	}

	public virtual void Update()
	{
		guiText.text = RuntimeServices.op_Addition("Level", Level1.level);
	}

	public virtual void Main()
	{
	}
}
