// A plain stand-in for the Unity engine (no rendering, physics or scenes) so that the game's scripts
// can run here: values, time, input and scene loading, each set or read back by the host.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
	}

	public enum TouchPhase { Began, Ended }

	public enum KeyCode { Space, A }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static List<KeyCode> keysDown = new List<KeyCode>();

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;
		/// <summary>Stand-in for the phone's browser: the addresses opened, in order.</summary>
		public static List<string> openedURLs = new List<string>();

		/// <summary>
		/// Unlike Unity, which loads the scene later in the frame and then updates both loadedLevel
		/// and loadedLevelName, this stub sets only the index and at once destroys every object not
		/// kept by DontDestroyOnLoad.
		/// </summary>
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			UnloadScene();
		}

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			UnloadScene();
		}

		public static void OpenURL(string url)
		{
			openedURLs.Add(url);
		}

		static void UnloadScene()
		{
			foreach (Object obj in Object.FindObjectsOfType(typeof(GameObject)))
				if (!((GameObject)obj).kept)
					Object.Destroy(obj);
		}
	}
}
