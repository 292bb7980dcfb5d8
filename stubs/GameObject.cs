// Stand-in for the Unity engine's objects and components, which can't run here: a GameObject holds
// its Transform and components; Instantiate and Destroy add to and take from the scene.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		public bool active { get; set; } = true;
		internal List<Component> components = new List<Component>();

		// A new object is in the scene at once
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return default(T);
		}

		public List<T> GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (c is T t)
					found.Add(t);
			return found;
		}

		// The active object of that name in the scene
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(go => go.name == name && go.active);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public bool CompareTag(string tag)
		{
			return gameObject.tag == tag;
		}

		internal Component CloneTo(GameObject go)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = go;
			return copy;
		}
	}

	// No parents here, so local and world values are one
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
		public Vector3 localEulerAngles { set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}

		// A copy of the object and its components, named as the engine names it
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(original.name + "(Clone)") { tag = original.tag, active = original.active };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (Component c in original.components)
				if (!(c is Transform))
					clone.components.Add(c.CloneTo(clone));
			return clone;
		}

		public static void Destroy(GameObject go)
		{
			Engine.objects.Remove(go);
		}
	}

	public class Collider : Component
	{
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class Material
	{
		public Color color;
	}

	public class AudioClip
	{
	}

	// There is no sound device here: playing makes no sound
	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play()
		{
		}
	}
}
