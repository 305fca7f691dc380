using System;
using UnityEngine;

[Serializable]
public class Ground : MonoBehaviour
{
	/// <summary>
	/// Set when the figure lands on the ground; Mass then runs the landing sequence.
	/// </summary>
	[NonSerialized]
	public static bool Over;

	public virtual void Start()
	{
		// Static, so it keeps its value across scene loads until reset here.
		Over = false;
	}

	public virtual void OnCollisionEnter()
	{
		Over = true;
	}

	public virtual void Main()
	{
	}
}
