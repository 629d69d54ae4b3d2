// Stand-in for the Unity engine: the application, input, saved preferences and plain values, with only what this project calls.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsPlayer,
		Android,
		IPhonePlayer
	}

	public class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;

		// The index of the loaded scene; the host sets it when it loads one.
		public static int loadedLevel;

		// The scene, by index or by name, that LoadLevel asked for; the host loads it after the frame.
		public static object levelToLoad;

		public static void LoadLevel(int index)
		{
			Application.levelToLoad = index;
		}

		public static void LoadLevel(string name)
		{
			Application.levelToLoad = name;
		}
	}

	public enum TouchPhase
	{
		Began
	}

	public struct Touch
	{
		public TouchPhase phase;

		public Vector2 position;

		public Touch(TouchPhase phase, Vector2 position)
		{
			this.phase = phase;
			this.position = position;
		}
	}

	// The host sets this frame's press in the fields below before it runs the frame.
	public class Input
	{
		public static Touch[] touches = new Touch[0];

		public static bool leftButtonDown;

		public static Vector3 mousePosition;

		public static int touchCount
		{
			get
			{
				return Input.touches.Length;
			}
		}

		public static Touch GetTouch(int index)
		{
			return Input.touches[index];
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Input.leftButtonDown;
		}
	}

	// Keeps its ints in memory for the life of the process.
	public class PlayerPrefs
	{
		private static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static bool HasKey(string key)
		{
			return PlayerPrefs.ints.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			int value;
			PlayerPrefs.ints.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.ints[key] = value;
		}

		public static void DeleteAll()
		{
			PlayerPrefs.ints.Clear();
		}
	}

	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y);
		}
	}

	// Only the screen coordinates that this project reads.
	public struct Vector3
	{
		public float x;

		public float y;

		public Vector3(float x, float y)
		{
			this.x = x;
			this.y = y;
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

		public bool Contains(Vector3 point)
		{
			return point.x >= this.x && point.x < this.x + this.width && point.y >= this.y && point.y < this.y + this.height;
		}
	}

	// Only the alpha that this project reads and sets.
	public struct Color
	{
		public float a;
	}
}
