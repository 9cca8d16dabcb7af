// Stand-in for Unity's value types, static services and attributes: only what the game's scripts
// and the start use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", x, y, width, height); }
	}

	public static class Time
	{
		/// <summary>
		/// Every frame lasts a fixed thirtieth of a second in this stub, whereas Unity's deltaTime
		/// is the measured length of the last frame.
		/// </summary>
		public const float deltaTime = 1f / 30;
		public static float time { get { return (float)Engine.clock; } }
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();
		public static int Range(int min, int max) { return source.Next(min, max); }
		/// <summary>
		/// The maximum is never returned here because NextDouble stays below 1, while Unity's float
		/// Range can return it.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static Vector3 mousePosition { get; set; }
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
	}

	public enum ScreenOrientation { Portrait, LandscapeLeft }

	public static class Screen
	{
		/// <summary>
		/// The screen size is fixed at 1280 by 800 here, where Unity reports the real display.
		/// </summary>
		public const int width = 1280, height = 800;
		internal static ScreenOrientation turned = ScreenOrientation.LandscapeLeft;
		public static bool fullScreen;
		public static ScreenOrientation orientation
		{
			get { return turned; }
			set { if (value != turned) Engine.Log("screen turned " + value); turned = value; }
		}
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Application
	{
		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= Engine.scenes.Count) Engine.Log("error: scene " + index + " is not in the build list and can't be loaded");
			else Engine.pending = index;
		}
		public static void LoadLevel(string name)
		{
			int index = Engine.scenes.FindIndex(s => s.Key == name);
			if (index < 0) Engine.Log("error: scene '" + name + "' is not in the build list and can't be loaded");
			else Engine.pending = index;
		}
		/// <summary>
		/// OpenURL only logs the address in this stub, unlike Unity, which opens it.
		/// </summary>
		public static void OpenURL(string url) { Engine.Log("url opened: " + url); }
		public static void Quit() { Engine.Log("quit"); Engine.quit = true; }
	}

	public static class Resources
	{
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		public static void Add(GameObject prefab) { Engine.roots.Remove(prefab); prefabs[prefab.name] = prefab; }
		public static Object Load(string path) { GameObject g; return prefabs.TryGetValue(path, out g) ? g : null; }
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}
}
