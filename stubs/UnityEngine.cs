// A plain stand-in for the Unity engine, which can't be had here: called members only.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public Vector3 normalized { get { float m = Distance(this, new Vector3()); return m > 0 ? this * (1 / m) : this; } }
		public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt(Dot(a - b, a - b));
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public class GameObject {
		public static List<GameObject> scene = new();
		public string name;
		public Transform transform;
		List<Component> components = new();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public static GameObject Find(string name) => scene.Find(o => o.name == name);

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		/// <summary>
		/// A message that no component handles is skipped silently here, while Unity by default
		/// logs a no-receiver error.
		/// </summary>
		public void SendMessage(string method) {
			foreach(Component c in components){
				c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
			}
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
	}

	public class MonoBehaviour : Component {}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 forward = new Vector3(0, 0, 1);

		public void LookAt(Vector3 point) { forward = (point - position).normalized; }

		/// <summary>
		/// Only translation.z moves the object, along forward; x and y are ignored, unlike Unity,
		/// which moves along all three local axes.
		/// </summary>
		public void Translate(Vector3 translation) { position = position + forward * translation.z; }
	}

	public class SphereCollider : Component {
		public float radius = 0.5f;
	}

	public struct RaycastHit {
		public Transform transform;
	}

	public static class Physics {
		// Hits the first collider that the segment enters; none that it starts inside.
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo) {
			hitInfo = default;
			Vector3 d = end - start;
			float first = 1, a = Vector3.Dot(d, d);
			foreach(GameObject o in GameObject.scene){
				if(o.GetComponent(typeof(SphereCollider)) is not SphereCollider s) continue;
				Vector3 f = start - o.transform.position;
				float b = Vector3.Dot(f, d), c = Vector3.Dot(f, f) - s.radius * s.radius;
				float t = (-b - MathF.Sqrt(b * b - a * c)) / a;
				if(c > 0 && t >= 0 && t <= first){
					first = t;
					hitInfo.transform = o.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public static class Time {
		/// <summary>
		/// Writable here, unlike Unity's read-only Time properties.
		/// </summary>
		public static float time, deltaTime;
	}

	public static class Random {
		static System.Random random = new();

		public static int Range(int min, int max) => random.Next(min, max);
	}
}
