using System;
using UnityEngine;

[Serializable]
public class Goal : MonoBehaviour
{
	/// <summary>
	/// Set when the figure reaches the goal; Mass then runs the win and unlock.
	/// </summary>
	[NonSerialized]
	public static bool Win;

	public virtual void Start()
	{
		// Static, so it keeps its value across scene loads until reset here.
		Win = false;
	}

	public virtual void OnTriggerEnter()
	{
		Win = true;
	}

	public virtual void Main()
	{
	}
}
