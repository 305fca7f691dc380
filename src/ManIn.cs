using System;
using UnityEngine;

[Serializable]
public class ManIn : MonoBehaviour
{
	/// <summary>
	/// Set on contact; Mass spins the figure once and clears it.
	/// </summary>
	[NonSerialized]
	public static bool UpIn;

	public virtual void Start()
	{
		// Static, so it keeps its value across scene loads until reset here.
		UpIn = false;
	}

	public virtual void OnTriggerEnter()
	{
		UpIn = true;
	}

	public virtual void Main()
	{
	}
}
