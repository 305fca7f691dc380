using System;
using UnityEngine;

[Serializable]
public class Coundown : MonoBehaviour
{
	/// <summary>
	/// Seconds left for the try; counted down only while the figure walks.
	/// </summary>
	public float Seconds;
	[NonSerialized]
	public static bool TimeOver;

	public virtual void Start()
	{
		// Static, so it keeps its value across scene loads until reset here.
		TimeOver = false;
	}

	public virtual void Update()
	{
		if (GameMenu.GoWalk && !Ground.Over && !DeadUp.DeadUpS && !Goal.Win)
		{
			Seconds -= Time.deltaTime;
			// Ends the try as a landing does; Mass.FailOk then also shows TimeUp.
			if (Seconds <= 0)
			{
				TimeOver = true;
				Ground.Over = true;
			}
		}
	}

	public virtual void Main()
	{
	}
}
