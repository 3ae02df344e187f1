// A plain stand-in for the Unity engine: only the members that are called.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public bool destroyed;
		/// <summary>
		/// Sets a flag at once, unlike Unity, which removes the object after the current frame.
		/// </summary>
		public static void Destroy (Object obj) { obj.destroyed = true; }
	}

	public class GameObject : Object {
		public string tag;
		public Transform transform;
		List<Component> components = new ();

		public GameObject () { transform = AddComponent<Transform> (); }

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component { return components.Find (c => c is T) as T; }

		/// <summary>
		/// Returns the last IEnumerator a non-public method gave, unlike Unity's SendMessage, which
		/// returns nothing, so callers step coroutines themselves.
		/// </summary>
		public IEnumerator SendMessage (string methodName, object value = null) {
			IEnumerator routine = null;
			foreach (Component component in components) {
				var method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.NonPublic);
				if (method != null)
					routine = method.Invoke (component, method.GetParameters ().Length == 0 ? null : new[] { value }) as IEnumerator ?? routine;
			}
			return routine;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody2D rigidbody2D => gameObject.GetComponent<Rigidbody2D> ();
		public AudioSource audio => gameObject.GetComponent<AudioSource> ();
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component {
		/// <summary>
		/// Fields here, unlike Unity's position property, so position.x can be assigned directly.
		/// </summary>
		public Vector3 position, localScale = new Vector3 (1, 1, 1);
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	public class Animator : Component {
		public Dictionary<string, float> floats = new ();
		public HashSet<string> triggers = new ();
		public void SetFloat (string name, float value) { floats[name] = value; }
		public void SetTrigger (string name) { triggers.Add (name); }
	}

	public class AudioClip { }

	public class AudioSource : Component {
		public AudioClip clip;
		public static List<(AudioClip, Vector3)> played = new ();

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			played.Add ((clip, position));
			Console.WriteLine ("clip played at x " + position.x);
		}
	}

	public class Collision2D {
		public GameObject gameObject;
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static float Distance (Vector2 a, Vector2 b) {
			return System.Numerics.Vector2.Distance (new (a.x, a.y), new (b.x, b.y));
		}
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}
}
