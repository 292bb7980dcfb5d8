// Stand-in for the Unity engine's value types and helpers, which can't run here: vectors, rotations,
// colours, random numbers, maths, the log and the saved PlayerPrefs.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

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

		public static Vector3 zero { get { return new Vector3(); } }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	// A rotation kept as its Euler angles, each in 0..360: nothing here turns one rotation by another
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion identity { get { return new Quaternion(); } }

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(Wrap(x), Wrap(y), Wrap(z)) };
		}

		static float Wrap(float angle)
		{
			angle %= 360f;
			return angle < 0f ? angle + 360f : angle;
		}
	}

	public struct Color
	{
		public float r, g, b;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGB({0:0.##}, {1:0.##}, {2:0.##})", r, g, b);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		// From min up to max, max left out
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		public static float value { get { return (float)random.NextDouble(); } }
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Ceil(float f)
		{
			return (float)System.Math.Ceiling(f);
		}
	}

	// The log goes to Player.log beside the running program
	public static class Debug
	{
		public static void Log(object message)
		{
			File.AppendAllText(Path.Combine(System.AppContext.BaseDirectory, "Player.log"), message + "\n");
		}
	}

	// Saves kept in PlayerPrefs.txt beside the running program, a "key value" line each
	public static class PlayerPrefs
	{
		static string file = Path.Combine(System.AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, float> prefs;

		static Dictionary<string, float> Prefs()
		{
			if (prefs == null)
			{
				prefs = new Dictionary<string, float>();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file))
					{
						string[] pair = line.Split(' ');
						prefs[pair[0]] = float.Parse(pair[1], CultureInfo.InvariantCulture);
					}
			}
			return prefs;
		}

		static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, float> pair in prefs)
				lines.Add(pair.Key + " " + pair.Value.ToString(CultureInfo.InvariantCulture));
			File.WriteAllLines(file, lines);
		}

		public static bool HasKey(string key)
		{
			return Prefs().ContainsKey(key);
		}

		public static float GetFloat(string key)
		{
			float value;
			Prefs().TryGetValue(key, out value);
			return value;
		}

		public static void SetFloat(string key, float value)
		{
			Prefs()[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Prefs().Clear();
			Save();
		}
	}
}
