using System;
using UnityEngine;

[Serializable]
public class WalkDown : MonoBehaviour
{
	/// <summary>
	/// Set where the figure walks down; Mass clears it.
	/// </summary>
	[NonSerialized]
	public static bool WalkDownOk;

	public virtual void Start()
	{
		// Static, so it keeps its value across scene loads until reset here.
		WalkDownOk = false;
	}

	public virtual void OnTriggerEnter()
	{
		WalkDownOk = true;
	}

	public virtual void Main()
	{
	}
}
