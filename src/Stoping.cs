using System;
using UnityEngine;

[Serializable]
public class Stoping : MonoBehaviour
{
	/// <summary>
	/// Set in a stop zone, where Mass clears the lean flags.
	/// </summary>
	[NonSerialized]
	public static bool StopOk;

	public virtual void Start()
	{
		// Static, so it keeps its value across scene loads until reset here.
		StopOk = false;
	}

	public virtual void OnTriggerEnter()
	{
		StopOk = true;
	}

	public virtual void Main()
	{
	}
}
