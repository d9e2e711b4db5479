// A plain stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using static System.MathF;

namespace UnityEngine;

public class Object { public static implicit operator bool (Object o) => o != null; }
public class GameObject : List<Component>
{
	/// <summary>
	/// A GameObject here starts with no Transform until one is added, unlike Unity, where every
	/// GameObject has one.
	/// </summary>
	public T AddComponent<T> () where T : Component, new () { Add (new T () { gameObject = this }); return (T)this[^1]; }
}
public class Component : Object
{
	public GameObject gameObject;
	public Component GetComponent (Type type) => gameObject.Find (type.IsInstanceOfType);
	T Get<T> () where T : Component => (T)GetComponent (typeof(T));
	public Transform transform => Get<Transform> ();
	public Rigidbody rigidbody => Get<Rigidbody> ();
	public AudioSource audio => Get<AudioSource> ();
}
public class MonoBehaviour : Component {}
public class GUIText : Component { public string text; }
public class GUITexture {}
public class GUISkin {}
public class AudioClip {}
public class Rigidbody : Component { public Vector3 worldCenterOfMass; }
public class AudioSource : Component { public AudioClip clip, started; public virtual void Play () => started = clip; }
public class Transform : Component
{
	public Vector3 position, eulerAngles;
	public virtual void LookAt (Vector3 point)
	{
		Vector3 d = point - position;
		eulerAngles = new (Degrees (-Atan2 (d.y, Sqrt (d.x * d.x + d.z * d.z))), Degrees (Atan2 (d.x, d.z)), 0);
	}
	static float Degrees (float radians) => (radians * 180 / PI + 360) % 360;
}

public record struct Vector3 (float x, float y, float z)
{
	public static Vector3 forward = new (0, 0, 1), up = new (0, 1, 0);
	public static Vector3 operator + (Vector3 a, Vector3 b) => new (a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator - (Vector3 a, Vector3 b) => a + b * -1;
	public static Vector3 operator * (Vector3 a, float f) => new (a.x * f, a.y * f, a.z * f);
}
// Turns about y only, as src/ does.
public record struct Quaternion (float y)
{
	public static Quaternion Euler (float x, float y, float z) => new (y * PI / 180);
	public static Vector3 operator * (Quaternion q, Vector3 v) => new (v.x * Cos (q.y) + v.z * Sin (q.y), v.y, v.z * Cos (q.y) - v.x * Sin (q.y));
}
public record struct Rect (float x, float y, float width, float height);

public static class Mathf
{
	public static float Lerp (float a, float b, float t) => a + (b - a) * Math.Clamp (t, 0, 1);
	public static float LerpAngle (float a, float b, float t) => Lerp (a, a + ((b - a) % 360 + 540) % 360 - 180, t);
}
public static class Time { public static float frameTime, timeScale = 1; public static float deltaTime => frameTime * timeScale; }
public static class Screen { public static int width = 800, height = 600; }
public static class GUI
{
	public static GUISkin skin;
	public static (float, float)? click;
	/// <summary>
	/// Box draws nothing here, unlike Unity.
	/// </summary>
	public static void Box (Rect r, string text) {}
	public static bool Button (Rect r, string text) => click is (var x, var y) && x >= r.x && x < r.x + r.width && y >= r.y && y < r.y + r.height;
}
/// <summary>
/// LoadLevel only records the index in levelAsked, unlike Unity, which loads the scene.
/// </summary>
public static class Application { public static int loadedLevel; public static int? levelAsked; public static void LoadLevel (int level) => levelAsked = level; }
public static class Debug { public static void Log (object message) => Console.WriteLine (message); }
