// Stand-in for the Unity engine: only what the scripts, the example and the tests call. No physics and
// no drawing: the host sets Time and Input and runs the frames, and each effect a player would see or
// hear is printed as one line naming its object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public static class Time
	{
		public static float time, deltaTime, fixedDeltaTime = 0.02f;
	}

	public static class Input
	{
		public static bool buttonDown, button, escape;

		/// <summary>
		/// The button argument is ignored in this stub, unlike Unity, which reports each mouse
		/// button on its own.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return buttonDown; }

		public static bool GetMouseButton (int button) { return Input.button; }

		public static bool GetKeyDown (KeyCode key) { return escape; }
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory in this stub, unlike Unity, which keeps PlayerPrefs between
		/// runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) { return ints.GetValueOrDefault (key); }

		public static void SetInt (string key, int value) { ints[key] = value; }

		public static void DeleteAll () { ints.Clear (); }
	}

	public static class Application
	{
		// The scene asked for, which the host builds after the frame; null when none.
		public static string levelToLoad;

		public static bool quit;

		public static void LoadLevel (string name)
		{
			levelToLoad = name;
			Console.WriteLine ("Load scene " + name);
		}

		public static void Quit ()
		{
			quit = true;
			Console.WriteLine ("Quit");
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator * (Vector3 v, float f) { return new Vector3 (v.x * f, v.y * f, v.z * f); }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }

		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public class Transform
	{
		/// <summary>
		/// Here right is always (1, 0, 0), unlike Unity, where it follows the object's rotation.
		/// </summary>
		public Vector3 right { get { return new Vector3 (1, 0, 0); } }
	}

	public class WaitForSeconds
	{
		// When the coroutine that yields this may go on.
		public float until;

		public WaitForSeconds (float seconds) { until = Time.time + seconds; }
	}

	public class GameObject
	{
		public string name, tag = "Untagged";
		public Transform transform = new Transform ();
		List<Component> components = new List<Component> ();
		List<IEnumerator> routines = new List<IEnumerator> ();

		public GameObject (string name) { this.name = name; }

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		// Calls the public method of that name on each script, as an event would; a returned IEnumerator
		// runs as a coroutine. False when no script has the method.
		public bool SendMessage (string methodName, object value = null)
		{
			bool received = false;
			foreach (Component component in components.ToArray ())
			{
				MethodInfo method = component.GetType ().GetMethod (methodName);
				if (method == null) continue;
				received = true;
				if (method.Invoke (component, method.GetParameters ().Length == 0 ? null : new[] { value }) is IEnumerator routine) StartCoroutine (routine);
			}
			return received;
		}

		// One frame of this object: Update, then the coroutines whose wait is over.
		public void Frame ()
		{
			SendMessage ("Update");
			foreach (IEnumerator routine in routines.ToArray ())
				if (!(routine.Current is WaitForSeconds wait) || Time.time >= wait.until) Step (routine);
		}

		internal void StartCoroutine (IEnumerator routine)
		{
			routines.Add (routine);
			Step (routine);
		}

		void Step (IEnumerator routine)
		{
			if (!routine.MoveNext ()) routines.Remove (routine);
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		protected void Show (string effect) { Console.WriteLine (gameObject.name + ": " + effect); }
	}

	public class MonoBehaviour : Component
	{
		public static void print (object message) { Console.WriteLine (message); }

		public void StartCoroutine (IEnumerator routine) { gameObject.StartCoroutine (routine); }
	}

	public class AudioClip
	{
		public string name;
	}

	public class AudioSource : Component
	{
		public void Play () { Show ("Play"); }

		public void Stop () { Show ("Stop"); }

		public void PlayOneShot (AudioClip clip, float volume) { Show ("sound " + clip.name + " at " + volume); }
	}

	public class Animator : Component
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public bool GetBool (string name) { return bools.GetValueOrDefault (name); }

		public void SetBool (string name, bool value)
		{
			if (GetBool (name) != value) Show (name + " = " + value);
			bools[name] = value;
		}
	}

	public class Rigidbody : Component
	{
		Vector3 speed;
		float damping;

		public Vector3 velocity { get { return speed; } set { speed = value; Show ("velocity " + value); } }

		public float drag { get { return damping; } set { damping = value; Show ("drag " + value); } }

		/// <summary>
		/// The force is added straight to the velocity here, unlike Unity's default force mode,
		/// which scales it by mass and the physics step.
		/// </summary>
		public void AddForce (Vector3 force) { velocity = velocity + force; }
	}

	public class ParticleSystem : Component
	{
		bool emission;

		public bool enableEmission { get { return emission; } set { emission = value; Show ("particles " + (value ? "on" : "off")); } }
	}

	public class TextMesh : Component
	{
		string shown = "";

		public string text { get { return shown; } set { if (shown != value) Show ("\"" + value + "\""); shown = value; } }
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
		public Vector3 relativeVelocity;
	}
}
