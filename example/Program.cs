// The start: plays the engine's part for one scene of the game, with the values the scene would
// hold set here, and prints what came of it. The engine's log (print) goes to standard error.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

const string usage = "usage: menu WIDTH HEIGHT X Y | level N | play N fall|ground|goal|deadup|manin|stop|walkdown|ball|time";
try
{
	if (args[0] == "menu")
	{
		Scene menu = Scene.Menu(int.Parse(args[1]), int.Parse(args[2]));
		menu.Click(float.Parse(args[3]), float.Parse(args[4]));
		Console.WriteLine(Application.loadedLevelName != null ? "LoadLevel " + Application.loadedLevelName
			: Application.openedURL != null ? "OpenURL " + Application.openedURL
			: Application.quitRequested ? "Quit" : "nothing");
		return 0;
	}
	Scene scene = Scene.Level(int.Parse(args[1]));
	if (args[0] == "level" && scene != null)
	{
		scene.Send("Start");
		scene.Send("Update");
		Console.WriteLine(scene.Objects[0].guiText.text);
		return 0;
	}
	if (args[0] == "play" && scene != null && Scene.Events.TryGetValue(args[2], out Action<Scene> play))
	{
		scene = Scene.Play(int.Parse(args[1]), args[2] == "time" ? 1.5f : 60);
		play(scene);
		scene.Step();
		Console.WriteLine("after " + args[2] + ":\n" + scene.Report());
		scene.Run(6);
		Console.WriteLine("end:\n" + scene.Report());
		return 0;
	}
}
catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
{
}
Console.WriteLine(usage);
return 1;

/// <summary>
/// One scene's objects, and the engine's calls to them.
/// </summary>
public class Scene
{
	public readonly List<MonoBehaviour> Objects = new List<MonoBehaviour>();
	public Mass Mass;

	/// <summary>
	/// What each play event does to the scene, as the engine's physics would.
	/// </summary>
	public static readonly Dictionary<string, Action<Scene>> Events = new Dictionary<string, Action<Scene>>
	{
		["fall"] = scene => { scene.Mass.transform.position.y = 4; scene.Step(); scene.Get<Ground>().OnCollisionEnter(); },
		["ground"] = scene => scene.Get<Ground>().OnCollisionEnter(),
		["goal"] = scene => scene.Get<Goal>().OnTriggerEnter(),
		["deadup"] = scene => scene.Get<DeadUp>().OnTriggerEnter(),
		["manin"] = scene => scene.Get<ManIn>().OnTriggerEnter(),
		["stop"] = scene => scene.Get<Stoping>().OnTriggerEnter(),
		["walkdown"] = scene => scene.Get<WalkDown>().OnTriggerEnter(),
		["ball"] = scene => Mass.BallHit = true,
		["time"] = scene => { },
	};

	/// <summary>
	/// The title screen on a WIDTH x HEIGHT screen, its buttons where the scene places them in
	/// 800x480 design units; Awake and Start called.
	/// </summary>
	public static Scene Menu(int width, int height)
	{
		Screen.width = width;
		Screen.height = height;
		Application.loadedLevelName = null;
		Application.openedURL = null;
		Application.quitRequested = false;
		Scene scene = new Scene();
		scene.Objects.Add(new MainMenu
		{
			Button1Pos = new Vector2(400, 200),
			Button2Pos = new Vector2(400, 260),
			Button3Pos = new Vector2(400, 320),
			Button4Pos = new Vector2(400, 380),
			Button5Pos = new Vector2(100, 440),
			ButtoncPos = new Vector2(700, 440),
			ButtonzPos = new Vector2(700, 40),
		});
		scene.Send("Awake");
		scene.Send("Start");
		return scene;
	}

	/// <summary>
	/// A scene holding the class LevelN, or null where there is none.
	/// </summary>
	public static Scene Level(int n)
	{
		Type type = typeof(Mass).Assembly.GetType("Level" + n);
		if (type == null)
		{
			return null;
		}
		Scene scene = new Scene();
		scene.Objects.Add((MonoBehaviour)Activator.CreateInstance(type));
		return scene;
	}

	/// <summary>
	/// Level N's play: every object started, GO clicked and 2 s walked.
	/// </summary>
	public static Scene Play(int n, float seconds)
	{
		Time.time = 0;
		iPhoneUtils.vibrations = 0;
		Scene scene = Level(n);
		scene.Mass = new Mass
		{
			man = new GameObject(), Bow = new GameObject(), Fail = new GameObject(), LevelC = new GameObject(), TimeUp = new GameObject(),
			GroundDSound = Clip("GroundD"), BanSound = Clip("Ban"), FailSound = Clip("Fail"), AhSound = Clip("Ah"),
			DeadSound = Clip("Dead"), GoodSound = Clip("Good"), PunchSound = Clip("Punch"),
			range1 = -0.5f, range2 = 0.5f, Times = 0, CanChangeTime = 0.5f,
		};
		scene.Mass.transform.position.y = 6.7f;
		scene.Objects.AddRange(new MonoBehaviour[]
		{
			scene.Mass, new Ground(), new Goal(), new DeadUp(), new ManIn(), new Stoping(), new WalkDown(), new JumpDown(),
			new Coundown { Seconds = seconds }, new GameMenu { GoPos = new Vector2(400, 240) },
		});
		scene.Send("Start");
		scene.Click(400, 240);
		scene.Run(2);
		return scene;
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	public T Get<T>()
	{
		return Objects.OfType<T>().First();
	}

	/// <summary>
	/// Calls the message on every object that has it, by name, as the engine does.
	/// </summary>
	public void Send(string message)
	{
		foreach (MonoBehaviour behaviour in Objects)
		{
			behaviour.GetType().GetMethod(message)?.Invoke(behaviour, null);
		}
	}

	/// <summary>
	/// One GUI pass with a click at screen pixel (x, y).
	/// </summary>
	public void Click(float x, float y)
	{
		GUI.BeginPass(new Vector2(x, y));
		Send("OnGUI");
	}

	/// <summary>
	/// One physics step: FixedUpdate, Update, then the coroutines that are due.
	/// </summary>
	public void Step()
	{
		Time.time += Time.deltaTime;
		Send("FixedUpdate");
		Send("Update");
		Objects.ForEach(behaviour => behaviour.ResumeCoroutines());
	}

	public void Run(float seconds)
	{
		for (int step = 0; step < Math.Round(seconds / Time.deltaTime); step++)
		{
			Step();
		}
	}

	public string Report()
	{
		Transform figure = Mass.transform;
		var shown = new[] { ("Bow", Mass.Bow), ("Fail", Mass.Fail), ("LevelC", Mass.LevelC), ("TimeUp", Mass.TimeUp) }.Where(o => o.Item2.active).Select(o => o.Item1);
		var unlocked = typeof(LoadStage).GetFields(BindingFlags.Public | BindingFlags.Static).Where(field => (int)field.GetValue(null) == 1).Select(field => field.Name);
		return $"  CanWalk {Mass.CanWalk}, CanLeft {Mass.CanLeft}, CanRight {Mass.CanRight}, CanDown {Mass.CanDown}\n"
			+ $"  rotation.z {figure.rotation.z}, position ({figure.position.x}, {figure.position.y}, {figure.position.z}), isKinematic {Mass.rigidbody.isKinematic}\n"
			+ $"  sounds: {string.Join(" ", Mass.audio.played.Select(clip => clip.name))}\n"
			+ $"  shown: {string.Join(" ", shown)}\n"
			+ $"  GameOver {Mass.GameOver}, GameWin {Mass.GameWin}, vibrations {iPhoneUtils.vibrations}, unlocked: {string.Join(" ", unlocked)}";
	}
}
