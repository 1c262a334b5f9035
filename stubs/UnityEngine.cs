// Stand-in for the Unity engine: only what src/ and the example use; GUI.Label prints a line.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}
		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return a + b * -1;
		}
		public static Vector3 operator *(Vector3 a, float f)
		{
			return new Vector3(a.x * f, a.y * f, a.z * f);
		}
		internal static float Dot(Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}
		public static float Distance(Vector3 a, Vector3 b)
		{
			return (float)Math.Sqrt(Dot(a - b, a - b));
		}
		/// <summary>
		/// A zero vector gives NaN components here, while Unity returns a zero vector.
		/// </summary>
		public Vector3 normalized { get { return this * (1 / Distance(this, new Vector3())); } }
		public static Vector3 SmoothDamp(Vector3 c, Vector3 t, ref Vector3 v, float time)
		{
			return new Vector3(Mathf.SmoothDamp(c.x, t.x, ref v.x, time), Mathf.SmoothDamp(c.y, t.y, ref v.y, time), Mathf.SmoothDamp(c.z, t.z, ref v.z, time));
		}
		public override string ToString()
		{
			return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)Math.PI / 180;
		public static float Sin(float a)
		{
			return (float)Math.Sin(a);
		}
		public static float Cos(float a)
		{
			return (float)Math.Cos(a);
		}
		public static float Sign(float f)
		{
			return f < 0 ? -1 : 1;
		}
		public static float Max(float a, float b)
		{
			return Math.Max(a, b);
		}
		public static float Clamp(float v, float min, float max)
		{
			return Math.Clamp(v, min, max);
		}
		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}
		public static float DeltaAngle(float from, float to)
		{
			var d = (to - from) % 360;
			return d > 180 ? d - 360 : d < -180 ? d + 360 : d;
		}
		// A critically damped spring, stepped by one frame.
		public static float SmoothDamp(float current, float target, ref float velocity, float smoothTime)
		{
			float w = 2 / smoothTime, dt = Time.deltaTime, x = current - target, k = (velocity + w * x) * dt, e = (float)Math.Exp(-w * dt);
			velocity = (velocity - w * k) * e;
			return target + (x + k) * e;
		}
	}

	public static class Time
	{
		/// <summary>
		/// This is a writable field here, set by the example, whereas Unity's deltaTime is
		/// read-only.
		/// </summary>
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static float GetAxis(string axisName)
		{
			float v;
			// An unknown axis gives 0 here, while Unity throws an ArgumentException for an axis
			// that is not set up.
			axes.TryGetValue(axisName, out v);
			return v;
		}
	}

	public class GameObject
	{
		/// <summary>
		/// The tag starts as null here, while Unity's default tag is "Untagged".
		/// </summary>
		public string tag;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		public GameObject()
		{
			transform = AddComponent<Transform>();
		}
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is SphereCollider)
				Physics.colliders.Add(c as SphereCollider);
			return c;
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Component GetComponent(Type type)
		{
			return gameObject.components.Find(type.IsInstanceOfType);
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Animator : Component
	{
		public Vector3 bodyPosition;
	}

	// No rotation or scale: only the direction it faces.
	public class Transform : Component
	{
		public Vector3 position, forward;
		public Vector3 TransformPoint(Vector3 point)
		{
			return position + point;
		}
		public void LookAt(Vector3 point)
		{
			forward = (point - position).normalized;
		}
	}

	public class SphereCollider : Component
	{
		public float radius;
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Transform transform;
	}

	public static class Physics
	{
		internal static List<SphereCollider> colliders = new List<SphereCollider>();
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			direction = direction.normalized;
			foreach (var s in colliders)
			{
				var m = origin - s.transform.position;
				float b = Vector3.Dot(m, direction), c = Vector3.Dot(m, m) - s.radius * s.radius;
				var t = -b - (float)Math.Sqrt(b * b - c);
				if (b * b >= c && t >= 0 && t <= maxDistance)
				{
					maxDistance = t;
					hit.point = origin + direction * t;
					hit.transform = s.transform;
				}
			}
			return hit.transform != null;
		}
	}

	public struct Rect
	{
		string text;
		public Rect(float x, float y, float width, float height)
		{
			text = string.Format("({0}, {1}, {2}, {3})", x, y, width, height);
		}
		public override string ToString()
		{
			return text;
		}
	}

	public class Texture2D
	{
		public int width, height;
		public Texture2D(int width, int height)
		{
			this.width = width; this.height = height;
		}
	}

	public static class GUI
	{
		public static void Label(Rect position, string text)
		{
			Console.WriteLine(position + " " + text);
		}
		public static void Label(Rect position, Texture2D image)
		{
			Label(position, "texture");
		}
	}

	public class AsyncOperation
	{
		internal string levelName;
		/// <summary>
		/// Scene activation starts off here, so no level loads until it is set to true, whereas
		/// Unity defaults it to true.
		/// </summary>
		bool allow;
		/// <summary>
		/// Progress is a fixed 0.9 until activation is allowed, with no loading in between.
		/// </summary>
		public float progress { get { return allow ? 1 : 0.9f; } }
		public bool allowSceneActivation
		{
			set
			{
				allow = value;
				if (allow)
					Application.loadedLevelName = levelName;
			}
		}
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static AsyncOperation LoadLevelAsync(string name)
		{
			var op = new AsyncOperation();
			op.levelName = name;
			return op;
		}
	}
}
