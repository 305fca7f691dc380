using System;
using UnityEngine;

[Serializable]
public class GameMenu : MonoBehaviour
{
	public Vector2 GoPos = new Vector2(0.5f, 0.5f);
	public Vector2 GoSize = new Vector2(100, 40);
	/// <summary>
	/// Set by GO; Mass walks the figure only while it is set.
	/// </summary>
	[NonSerialized]
	public static bool GoWalk;
	/// <summary>
	/// Set by Mass on a win.
	/// </summary>
	[NonSerialized]
	public static bool WinGo;

	public virtual void Start()
	{
		// Static, so they keep their values across scene loads until reset here.
		GoWalk = false;
		WinGo = false;
	}

	public virtual void OnGUI()
	{
		// GoPos is the button's centre, so the rect is shifted by half its size.
		if (GUI.Button(new Rect(GoPos.x - (GoSize.x / 2), GoPos.y - (GoSize.y / 2), GoSize.x, GoSize.y), "GO"))
		{
			GoWalk = true;
		}
	}

	public virtual void Main()
	{
	}
}
