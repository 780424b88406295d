// A plain stand-in for the Unity engine, not Unity's code: the scene, coroutines and the frame loop,
// with only the members that src/, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		bool destroyed;

		public static implicit operator bool(Object o) => o is { destroyed: false };
		public static bool operator ==(Object a, Object b) => !a && !b || ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);

		/// <summary>
		/// Destruction takes effect at once here, unlike Unity, which completes it after the
		/// current frame's update loop.
		/// </summary>
		public static void Destroy(Object o) {
			o.destroyed = true;
			if (o is GameObject g) {
				Engine.objects.Remove(g);
				g.components.ForEach(c => c.destroyed = true);
			}
			if (o is Component component) component.gameObject.components.Remove(component);
		}

		public static T[] FindObjectsOfType<T>() where T : Object => Engine.objects.SelectMany(g => g.GetComponents<T>()).ToArray();
		public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();

		public GameObject(string name = "New Game Object") {
			this.name = name;
			Engine.objects.Add(this);
		}

		/// <summary>
		/// No Awake or OnEnable runs here, unlike Unity, which calls them as the component is
		/// added.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
		public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(g => g.tag == tag).ToArray();
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public T[] GetComponents<T>() => gameObject.GetComponents<T>();
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) {
			var coroutine = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(coroutine);
			coroutine.Resume();
			return coroutine;
		}
	}

	public class YieldInstruction {}

	public class WaitForSeconds : YieldInstruction {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		float until;

		internal void Resume() {
			if (routine.Current is Coroutine other && !other.done || Time.time < until) return;
			done = !owner || !routine.MoveNext();
			until = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
			if (done) Engine.coroutines.Remove(this);
		}
	}

	// what the host calls: a new scene, one frame
	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();

		public static void NewScene() {
			foreach (var g in objects.ToArray()) Object.Destroy(g);
			coroutines.Clear();
			Time.time = 0;
		}

		public static void Frame(float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (var behaviour in Object.FindObjectsOfType<MonoBehaviour>().Where(b => !b.started)) {
				behaviour.started = true;
				if (Call(behaviour, "Start") is IEnumerator routine) behaviour.StartCoroutine(routine);
			}
			foreach (var behaviour in Object.FindObjectsOfType<MonoBehaviour>()) Call(behaviour, "Update");
			foreach (var coroutine in coroutines.ToArray()) coroutine.Resume();
			GUI.draws.Clear();
			// OnGUI runs once per frame here; Unity may call it several times a frame, once per
			// GUI event.
			foreach (var behaviour in Object.FindObjectsOfType<MonoBehaviour>()) {
				GUI.matrix = Matrix4x4.identity;
				GUI.color = GUI.contentColor = Color.white;
				Call(behaviour, "OnGUI");
			}
		}

		static object Call(MonoBehaviour behaviour, string message) => behaviour
			? behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null)
			: null;
	}

	public static class Time {
		public static float time, deltaTime;
	}

	public static class Screen {
		/// <summary>
		/// These are writable here; in Unity, Screen.width and height are read-only.
		/// </summary>
		public static int width = 1024, height = 768;
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
	}

	public class ExecuteInEditMode : Attribute {}
}
