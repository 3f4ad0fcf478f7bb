// Stand-in for the Unity engine and its microphone (silent clips): what the scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Component {
		public GameObject gameObject;

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
		internal bool startCalled;

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			PlayerLoop.invokes.Add (new PlayerLoop.Invoke (this, methodName, repeatRate) { due = PlayerLoop.time + time });
		}
	}

	public class GameObject {
		// The loaded scene's components.
		internal static List<Component> scene = new List<Component> ();
		List<Component> components = new List<Component> ();
		public bool activeSelf = true;

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			scene.Add (component);
			return component;
		}
	}

	// Runs the loaded scene on a simulated clock.
	public static class PlayerLoop {
		internal record Invoke (MonoBehaviour behaviour, string methodName, float repeatRate) {
			public double due;
		}

		internal static List<Invoke> invokes = new List<Invoke> ();
		public static double time;

		public static void Run (float seconds) {
			double end = time + seconds;
			while (true) {
				foreach (MonoBehaviour behaviour in GameObject.scene.OfType<MonoBehaviour> ().Where (b => !b.startCalled).ToList ()) {
					behaviour.startCalled = true;
					Call (behaviour, "Start");
				}
				Invoke next = invokes.OrderBy (i => i.due).FirstOrDefault ();
				if (next == null || next.due > end)
					break;
				time = next.due;
				next.due += next.repeatRate;
				Call (next.behaviour, next.methodName);
			}
			time = end;
		}

		static void Call (MonoBehaviour behaviour, string methodName) {
			behaviour.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (behaviour, null);
		}
	}

	public static class Application {
		// The build settings: level names by index.
		public static string[] levels;
		public static int loadedLevel;
		public static bool quitRequested;

		public static void LoadLevel (string name) {
			LoadLevel (Array.IndexOf (levels, name));
		}

		public static void LoadLevel (int index) {
			GameObject.scene.Clear ();
			PlayerLoop.invokes.Clear ();
			loadedLevel = index;
		}

		/// <summary>
		/// Only sets a flag in this stub; Unity's Application.Quit closes the running player.
		/// </summary>
		public static void Quit () {
			quitRequested = true;
		}
	}

	public class AudioClip {
		public float length;
	}

	public class AudioSource : Component {
		public AudioClip clip;
	}

	public static class Microphone {
		public static AudioClip Start (string deviceName, bool loop, int lengthSec, int frequency) {
			return new AudioClip { length = lengthSec };
		}

		/// <summary>
		/// Does nothing in this stub, unlike Unity, which stops recording from the device.
		/// </summary>
		public static void End (string deviceName) {
		}
	}

	public static class Debug {
		/// <summary>
		/// Writes to the console in this stub rather than to Unity's log.
		/// </summary>
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public class WaitForSeconds {
		/// <summary>
		/// The delay is ignored in this stub; in Unity, yielding a WaitForSeconds suspends a
		/// coroutine for that time.
		/// </summary>
		public WaitForSeconds (float seconds) {
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text = string.Empty;
	}
}
