// Stand-in for Unity's objects and components: plain classes that hold what the scripts read and
// set; the example program builds the scenes from them and runs their frames.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }

		// Calls the method on each script of this object, public or not, as Unity sends its messages.
		public void SendMessage(string methodName)
		{
			foreach (Component c in gameObject.components.ToArray())
			{
				if (c is MonoBehaviour)
				{
					MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, System.Type.EmptyTypes, null);
					if (m != null)
						m.Invoke(c, null);
				}
			}
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class TextAsset : Object
	{
		public string text;

		public TextAsset(string text)
		{
			this.text = text;
		}
	}

	public class GameObject : Object
	{
		// The loaded scene's objects; the host clears it when it loads another scene.
		public static List<GameObject> scene = new List<GameObject>();

		public bool active = true;
		public List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T)
					return (T) c;
			}
			return null;
		}

		public static GameObject Find(string name)
		{
			return scene.Find(o => o.name == name);
		}
	}
}
