using System;
using UnityEngine;

[Serializable]
public class JumpDown : MonoBehaviour
{
	/// <summary>
	/// Set and cleared by Mass: set above height 10.
	/// </summary>
	[NonSerialized]
	public static bool JumpOk;

	public virtual void Start()
	{
		// Static, so it keeps its value across scene loads until reset here.
		JumpOk = false;
	}

	public virtual void Main()
	{
	}
}
