using System;
using UnityEngine;

[Serializable]
public class DeadUp : MonoBehaviour
{
	/// <summary>
	/// Set when the figure is hit from above.
	/// </summary>
	[NonSerialized]
	public static bool DeadUpS;

	public virtual void Start()
	{
		// Static, so it keeps its value across scene loads until reset here.
		DeadUpS = false;
	}

	public virtual void OnTriggerEnter()
	{
		DeadUpS = true;
	}

	public virtual void Main()
	{
	}
}
