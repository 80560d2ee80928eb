// A plain stand-in for the Unity engine (no rendering, physics or scenes) so that the game's scripts
// can run here: the objects and components they call, and what a host needs to build and read a scene.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal static List<Object> objects = new List<Object>();
		float destroyAt = float.PositiveInfinity;

		public Object()
		{
			objects.Add(this);
		}

		internal virtual bool destroyed { get { return Time.time >= destroyAt; } }

		public static implicit operator bool(Object obj)
		{
			return (object)obj != null && !obj.destroyed;
		}

		/// <summary>The object counts as destroyed once Time.time reaches the time of the call plus t.</summary>
		public static void Destroy(Object obj, float t = 0)
		{
			obj.destroyAt = System.Math.Min(obj.destroyAt, Time.time + t);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			Owner(target).kept = true;
		}

		/// <summary>Copies the original's GameObject with copies of its components and returns the copy's counterpart of original.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = Owner(original);
			GameObject copy = new GameObject();
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Object counterpart = original is Transform ? copy.transform : (Object)copy;
			foreach (Component component in source.components)
			{
				if (component is Transform)
					continue;
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
				objects.Add(clone);
				if (component == original)
					counterpart = clone;
			}
			return counterpart;
		}

		/// <summary>For the host: every object of the type that is not destroyed.</summary>
		public static Object[] FindObjectsOfType(System.Type type)
		{
			return objects.FindAll(o => o && type.IsInstanceOfType(o)).ToArray();
		}

		static GameObject Owner(Object obj)
		{
			return obj as GameObject ?? ((Component)obj).gameObject;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }

		public GameObject()
		{
			activeSelf = true;
			AddComponent<Transform>();
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(System.Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal override bool destroyed { get { return base.destroyed || !gameObject; } }

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(System.Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	/// <summary>Plain: rotation and eulerAngles are stored apart, and neither is applied to the axes.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 eulerAngles;
		public Vector3 up { get { return new Vector3(0, 1, 0); } }
		public Vector3 right { get { return new Vector3(1, 0, 0); } }

		public void Translate(float x, float y, float z)
		{
			position = new Vector3(position.x + x, position.y + y, position.z + z);
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Animator : Behaviour
	{
	}

	/// <summary>Plain: a box of the given size around the transform's position.</summary>
	public class Collider2D : Component
	{
		public Vector2 size;

		public bool OverlapPoint(Vector2 point)
		{
			Vector3 center = transform.position;
			return new Rect(center.x - size.x / 2, center.y - size.y / 2, size.x, size.y).Contains(point);
		}
	}

	/// <summary>Plain: a pixel is one world unit, and the screen's corner (0, 0) lies at the camera's position.</summary>
	public class Camera : Behaviour
	{
		/// <summary>Set by the host: the camera tagged MainCamera.</summary>
		public static Camera main;

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return new Vector3(transform.position.x + position.x, transform.position.y + position.y, position.z);
		}
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	/// <summary>No physics: AddForce adds the force to the velocity, as one step of a body of mass 1.</summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		public void AddForce(Vector2 force)
		{
			velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
		}
	}
}
