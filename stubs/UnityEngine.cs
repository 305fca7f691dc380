// Stand-in for the Unity engine (no registry serves it): only the members the game's scripts
// call, plus the few the start (example/) needs to play the engine's part. It renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;
		public static readonly Vector2 zero = new Vector2(0, 0);

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);

		// Degrees about the object's own axes: rotation becomes rotation x Euler(x, y, z), where
		// Euler turns about z first, then x, then y.
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * About(0, yAngle, 0) * About(xAngle, 0, 0) * About(0, 0, zAngle);
		}

		// A turn about one axis: two of the three angles are zero.
		static Quaternion About(float x, float y, float z)
		{
			float half = MathF.PI / 360;
			return new Quaternion(MathF.Sin(x * half), MathF.Sin(y * half), MathF.Sin(z * half), MathF.Cos((x + y + z) * half));
		}
	}

	public class GameObject
	{
		public Transform transform = new Transform();
		// Whether it is shown.
		public bool active;

		public void SetActiveRecursively(bool state)
		{
			active = state;
		}
	}

	public class Rigidbody
	{
		public bool isKinematic;
	}

	public class AudioClip
	{
		public string name;
	}

	public class AudioSource
	{
		// The clips played, in order.
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
		}
	}

	public class GUIText
	{
		public string text;
	}

	public class GUISkin
	{
	}

	public class Texture
	{
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour
	{
		public Transform transform = new Transform();
		public Rigidbody rigidbody = new Rigidbody();
		public AudioSource audio = new AudioSource();
		public GUIText guiText = new GUIText();
		// Running coroutines, each with the clock time it goes on at.
		List<(float due, IEnumerator routine)> waiting = new List<(float due, IEnumerator routine)>();

		// The engine's log.
		public static void print(object message)
		{
			Console.Error.WriteLine(message);
		}

		public void StartCoroutine_Auto(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				waiting.Add((Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
			}
		}

		// Called by the host after it moves Time.time on: goes on with every routine that is due.
		public void ResumeCoroutines()
		{
			foreach (var due in waiting.FindAll(entry => entry.due <= Time.time))
			{
				waiting.Remove(due);
				StartCoroutine_Auto(due.routine);
			}
		}
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
		// The host's clock, in seconds.
		public static float time;
	}

	public static class Random
	{
		static System.Random source = new System.Random();

		// min to max, both included.
		public static float Range(float min, float max)
		{
			return min + (max - min) * (float)(source.Next() / (double)(int.MaxValue - 1));
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class GUI
	{
		public static GUISkin skin;
		// The host's click in this pass, in screen pixels; null when there is none or a button took it.
		static Vector2? click;

		// Called by the host before each GUI pass, which starts unscaled.
		public static void BeginPass(Vector2? screenClick)
		{
			click = screenClick;
			GUIUtility.ScaleAroundPivot(new Vector2(1, 1), Vector2.zero);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
		}

		// True for the first button drawn under the click.
		public static bool Button(Rect position, string text)
		{
			if (click == null)
			{
				return false;
			}
			float x = GUIUtility.pivot.x + (click.Value.x - GUIUtility.pivot.x) / GUIUtility.scale.x;
			float y = GUIUtility.pivot.y + (click.Value.y - GUIUtility.pivot.y) / GUIUtility.scale.y;
			if (x < position.x || x > position.x + position.width || y < position.y || y > position.y + position.height)
			{
				return false;
			}
			click = null;
			return true;
		}
	}

	public static class GUIUtility
	{
		internal static Vector2 scale;
		internal static Vector2 pivot;

		// Scales what is drawn after it in the same pass.
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
		{
			GUIUtility.scale = scale;
			pivot = pivotPoint;
		}
	}

	// Each keeps what was asked, for the host to show.
	public static class Application
	{
		public static string loadedLevelName;
		public static string openedURL;
		public static bool quitRequested;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
		}

		public static void Quit()
		{
			quitRequested = true;
		}
	}

	public static class iPhoneUtils
	{
		public static int vibrations;

		public static void Vibrate()
		{
			vibrations++;
		}
	}
}
