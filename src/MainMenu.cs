/*
 * Draws a start menu each GUI event: a full-screen background, then buttons laid out in an 800 by
 * 480 virtual space that the factor computed in Awake stretches to the real screen. One button
 * loads the "Menu1" scene, one quits, and the rest open store pages.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class MainMenu : MonoBehaviour
{
	public GUISkin StartSkin;
	public Texture BackGround;
	public GUISkin StartSkin2;
	public GUISkin StartSkin3;
	public GUISkin StartSkin4;
	public Vector2 Button1Pos = new Vector2(0.5f, 0.5f);
	public Vector2 Button2Pos = new Vector2(0.5f, 0.5f);
	public Vector2 Button3Pos = new Vector2(0.5f, 0.5f);
	public Vector2 Button4Pos = new Vector2(0.5f, 0.5f);
	public Vector2 Button5Pos = new Vector2(0.5f, 0.5f);
	public Vector2 ButtoncPos = new Vector2(0.5f, 0.5f);
	public Vector2 ButtoncSize = new Vector2(0.5f, 0.5f);
	public Vector2 Button1Size = new Vector2(100, 40);
	public Vector2 Button2Size = new Vector2(100, 40);
	public Vector2 Button3Size = new Vector2(100, 40);
	public Vector2 Button4Size = new Vector2(100, 40);
	public Vector2 ButtonnewSize = new Vector2(100, 40);
	public Vector2 ButtonnewPos = new Vector2(0.5f, 0.5f);
	public Vector2 ButtonmPos = new Vector2(0.5f, 0.5f);
	public Vector2 ButtonmSize = new Vector2(0.5f, 0.5f);
	private float baseW = 800;
	private float baseH = 480;
	private Vector2 scale;
	private bool Preload;
	[System.NonSerialized]
	public static bool CanStart;
	public Vector2 ButtonzPos = new Vector2(0.5f, 0.5f);
	
	public virtual void Awake()
	{
		// On a 1600 by 960 screen the scale becomes (2, 2), so a 100 by 40 button draws at 200 by
		// 80.
		scale = new Vector2(UnityBuiltins.parseFloat(Screen.width) / baseW, UnityBuiltins.parseFloat(Screen.height) / baseH);
	}
	
	public virtual void Start()
	{
		CanStart = false;
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = StartSkin;
		// This is drawn before the scaling, so the background fills the true screen rather than
		// the virtual one.
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BackGround);
		GUIUtility.ScaleAroundPivot(scale, Vector2.zero);
		// Each rect is centred on its position: Button1Pos (400, 240) with size (100, 40) gives x
		// 350 and y 220.
		if (GUI.Button(new Rect(Button1Pos.x - (Button1Size.x / 2), Button1Pos.y - (Button1Size.y / 2), Button1Size.x, Button1Size.y), "START"))
		{
			Preload = true;
			Application.LoadLevel("Menu1");
		}
		// The second to fourth buttons reuse Button1Size, so only their positions differ.
		if (GUI.Button(new Rect(Button3Pos.x - (Button1Size.x / 2), Button3Pos.y - (Button1Size.y / 2), Button1Size.x, Button1Size.y), "MoreGames"))
		{
			Preload = true;
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		}
		if (GUI.Button(new Rect(Button2Pos.x - (Button1Size.x / 2), Button2Pos.y - (Button1Size.y / 2), Button1Size.x, Button1Size.y), "Rate"))
		{
			Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.Rope");
		}
		if (GUI.Button(new Rect(Button4Pos.x - (Button1Size.x / 2), Button4Pos.y - (Button1Size.y / 2), Button1Size.x, Button1Size.y), "Exit"))
		{
			Application.Quit();
		}
		// GUI.skin affects only the buttons drawn after it is set, so each unlabelled button takes
		// its look from the skin assigned just before it.
		GUI.skin = StartSkin2;
		if (GUI.Button(new Rect(Button5Pos.x - (ButtonnewSize.x / 2), Button5Pos.y - (ButtonnewSize.y / 2), ButtonnewSize.x, ButtonnewSize.y), ""))
		{
			Application.OpenURL("market://details?id=com.example.Valet");
		}
		GUI.skin = StartSkin3;
		if (GUI.Button(new Rect(ButtoncPos.x - (ButtonnewSize.x / 2), ButtoncPos.y - (ButtonnewSize.y / 2), ButtonnewSize.x, ButtonnewSize.y), ""))
		{
			Application.OpenURL("market://details?id=com.example.Arab");
		}
		GUI.skin = StartSkin4;
		if (GUI.Button(new Rect(ButtonzPos.x - (ButtonnewSize.x / 2), ButtonzPos.y - (ButtonnewSize.y / 2), ButtonnewSize.x, ButtonnewSize.y), ""))
		{
			Application.OpenURL("market://details?id=com.example.Jet");
		}
	}
	
	public virtual void Main()
	{
	}
}
