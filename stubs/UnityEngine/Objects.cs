// A stand-in for the Unity engine: objects, components and placeholder assets, with no rendering and no physics.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Clones a GameObject with copies of its components and transform into the running scene.
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			// Keeps the source's name, unlike Unity, which appends (Clone) to it.
			GameObject copy = new GameObject(source.name);
			copy.active = source.active;
			copy.components = source.components.Select(c => c.CopyTo(copy)).ToList();
			copy.transform = copy.GetComponent<Transform>();
			return copy;
		}

		public static T FindObjectOfType<T>() where T : Component
		{
			// Inactive objects count here, unlike Unity, whose FindObjectOfType skips them.
			return Engine.Objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		// There is no hierarchy: the object alone.
		public void SetActiveRecursively(bool state) { active = state; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal Component CopyTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class Collider : Component { }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0f, 0f, 0f, 1f);
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Transform parent;

		// There is no hierarchy: local and world rotation are one value.
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }

		public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }

		public void Rotate(float x, float y, float z) { Rotate(x, y, z, Space.Self); }

		public void Rotate(float x, float y, float z, Space relativeTo)
		{
			rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler(x, y, z) : Quaternion.Euler(x, y, z) * rotation;
		}
	}

	public class Material
	{
		public Texture2D mainTexture;
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		/// <summary>
		/// Instantiate leaves the source and the clone sharing this one Material, unlike Unity,
		/// where reading material gives a renderer its own copy.
		/// </summary>
		public Material material = new Material();
	}

	public class Texture2D : Object
	{
		public Texture2D(string name) { this.name = name; }
	}

	public class Font : Object
	{
		public Font(string name) { this.name = name; }
	}

	public class AudioClip : Object
	{
		public float length;
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AudioSource : Behaviour
	{
		AudioClip current;
		public float volume = 1f;
		public bool loop;
		public bool isPlaying { get; private set; }

		// As in Unity, a new clip stops the one that plays.
		public AudioClip clip
		{
			get { return current; }
			set { if (value != current) isPlaying = false; current = value; }
		}

		/// <summary>
		/// isPlaying stays true until Stop, Pause or a new clip, unlike Unity, where a clip that
		/// does not loop stops when it ends.
		/// </summary>
		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		// Inside the rectangle that Unity draws: the transform's x and y as a fraction of the screen, offset by pixelInset.
		public bool HitTest(Vector3 screenPosition)
		{
			float fLeft = transform.position.x * Screen.width + pixelInset.x;
			float fBottom = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= fLeft && screenPosition.x < fLeft + pixelInset.width
				&& screenPosition.y >= fBottom && screenPosition.y < fBottom + pixelInset.height;
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Font font;
	}
}
