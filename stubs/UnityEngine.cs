// A stand-in for the Unity engine: only the members that src/ and example/Player.cs call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero => new Vector3(0, 0, 0);

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x*f, v.y*f, v.z*f);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	/// <summary>
	/// Drops its arguments, unlike Unity's Rect, which stores them.
	/// </summary>
	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	/// <summary>
	/// Settable fields here; in Unity both are read-only properties.
	/// </summary>
	public class Time
	{
		public static int frameCount;
		public static float deltaTime;
	}

	public class Input
	{
		public static Dictionary<string, float> values = new Dictionary<string, float>();

		public static float GetAxis(string name) => values.GetValueOrDefault(name);
		public static bool GetButton(string name) => GetAxis(name) != 0;
	}

	public class GUI
	{
		public static string clicked;

		public static void Box(Rect position, string text)
		{
		}

		/// <summary>
		/// Matches the label against clicked instead of a user's click as in Unity.
		/// </summary>
		public static bool Button(Rect position, string text) => text == clicked;
	}

	public class Transform
	{
		public Vector3 position;
		// Degrees about the vertical axis.
		float heading;

		/// <summary>
		/// Ignores x and z, unlike Unity, which rotates about all three axes.
		/// </summary>
		public void Rotate(float x, float y, float z)
		{
			heading += y;
		}

		public Vector3 TransformDirection(Vector3 v)
		{
			double a = heading*Math.PI/180;
			return new Vector3((float) (v.x*Math.Cos(a) + v.z*Math.Sin(a)), v.y, (float) (v.z*Math.Cos(a) - v.x*Math.Sin(a)));
		}
	}

	public class GameObject
	{
		public Transform transform = new Transform();
		List<Component> components = new List<Component>();

		public GameObject(params Type[] types)
		{
			foreach (Type type in types)
			{
				Component c = (Component) Activator.CreateInstance(type);
				c.gameObject = this;
				components.Add(c);
			}
		}

		public Camera camera => (Camera) GetComponent(typeof(Camera));
		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Camera : Behaviour
	{
	}

	public class AudioListener : Behaviour
	{
	}

	public class Light : Behaviour
	{
		public float intensity;
	}

	public class CharacterController : Component
	{
		public bool isGrounded;

		// Moves over a flat ground at y = 0.
		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= 0;
			if (isGrounded)
				p.y = 0;
			transform.position = p;
		}
	}
}
