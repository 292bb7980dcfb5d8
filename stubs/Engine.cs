// Stand-in for the Unity engine's player loop, which can't run here: the scene's objects, frames
// that call the scripts' Start and Update, trigger contacts and level loads, as the engine does.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		//scene
		public static List<GameObject> objects = new List<GameObject>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static List<IEnumerator> coroutines = new List<IEnumerator>();
		internal static AsyncOperation loading;

		// Empties the scene, as loading a level does
		public static void Clear()
		{
			objects.Clear();
			started.Clear();
			coroutines.Clear();
		}

		// One frame of the given length: Start for new behaviours, then Update, then coroutines
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components)
					if (c is MonoBehaviour b && Live(b))
						behaviours.Add(b);

			foreach (MonoBehaviour b in behaviours)
				if (started.Add(b) && Call(b, "Start") is IEnumerator routine && routine.MoveNext())
					coroutines.Add(routine);
			foreach (MonoBehaviour b in behaviours)
				if (Live(b))
					Call(b, "Update");
			foreach (IEnumerator routine in coroutines.ToArray())
				if (!(routine.Current is AsyncOperation op) || op.isDone)
					if (!routine.MoveNext())
						coroutines.Remove(routine);

			// A level load finishes at the end of the frame: the old scene goes
			if (loading != null)
			{
				Clear();
				Application.loadedLevel = loading.level;
				loading.isDone = true;
				loading = null;
			}
		}

		// Two objects come into contact: OnTriggerEnter on each side with the other's collider
		public static void Contact(GameObject a, GameObject b)
		{
			if (!objects.Contains(a) || !objects.Contains(b))
				return;
			Trigger(a, b.GetComponent<Collider>());
			Trigger(b, a.GetComponent<Collider>());
		}

		static void Trigger(GameObject go, Collider other)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour b)
					b.GetType().GetMethod("OnTriggerEnter", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, new[] { typeof(Collider) })
						?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, new object[] { other }, null);
		}

		static bool Live(MonoBehaviour b)
		{
			return b.enabled && b.gameObject.active && objects.Contains(b.gameObject);
		}

		static object Call(MonoBehaviour b, string method)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes);
			return m?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		// The level is loaded at the end of this frame
		public static AsyncOperation LoadLevelAsync(int index)
		{
			Engine.loading = new AsyncOperation { level = index };
			return Engine.loading;
		}
	}

	public class AsyncOperation
	{
		public bool isDone;
		internal int level;
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1f;
	}
}
