// Stand-in for the Unity engine. Engine.Frame plays a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString () { return "(" + r + ", " + g + ", " + b + ", " + a + ")"; }
	}

	public struct Bounds {
		public Vector3 size;
	}

	public class Sprite : Object {
		public Bounds bounds;
	}

	public class WaitForEndOfFrame { }

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		List<Component> components = new List<Component>();
		public Transform transform;
		public string tag;
		public bool activeSelf = true;
		internal bool started;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component { return (T)components.Find(c => c is T); }

		/// <summary>
		/// A missing receiver is skipped silently here, where Unity's default SendMessage logs an
		/// error.
		/// </summary>
		public void SendMessage (string methodName) {
			foreach (Component component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) method.Invoke(component, null);
			}
		}

		public static GameObject Find (string name) { return scene.Find(o => o.activeSelf && o.name == name); }

		public static GameObject FindGameObjectWithTag (string tag) { return scene.Find(o => o.activeSelf && o.tag == tag); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component {
		public Vector3 localPosition;
		/// <summary>
		/// Position shares the localPosition field, as there are no parents; in Unity, position is
		/// world space.
		/// </summary>
		public Vector3 position { get { return localPosition; } set { localPosition = value; } }
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class TextMesh : Component {
		public string text = "";
		public float characterSize = 1;
	}

	// Monospaced: a letter is characterSize wide and high.
	public class MeshRenderer : Component {
		public Bounds bounds {
			get {
				TextMesh mesh = GetComponent<TextMesh>();
				return new Bounds { size = new Vector3(mesh.text.Length * mesh.characterSize, mesh.characterSize, 0) };
			}
		}
	}

	public class AudioSource : Component {
		public void Play () { Console.WriteLine("play " + gameObject.name); }
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine (IEnumerator routine) { Engine.routines.Add(routine); }

		public void Invoke (string methodName, float time) { StartCoroutine(invoke(methodName, Time.time + time)); }

		IEnumerator invoke (string methodName, float time) {
			while (Time.time < time) yield return null;
			gameObject.SendMessage(methodName);
		}
	}

	public static class Time {
		public static float time;
		/// <summary>
		/// Fixed at 1/60 s here; Unity measures each frame.
		/// </summary>
		public static float deltaTime = 1f / 60;
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public static class Resources {
		public static T Load<T> (string path) where T : Object {
			string file = AppContext.BaseDirectory + "Resources/" + path + ".png";
			if (!File.Exists(file)) return null;
			byte[] png = File.ReadAllBytes(file);
			Sprite sprite = new Sprite { name = Path.GetFileName(path) };
			sprite.bounds.size = new Vector3((png[18] << 8 | png[19]) / 100f, (png[22] << 8 | png[23]) / 100f, 0);
			return sprite as T;
		}
	}

	public static class Application {
		public static string loadedLevelName;
		public static string persistentDataPath = Path.Combine(Path.GetTempPath(), "Game");

		/// <summary>
		/// Unlike Unity, the load is immediate and builds no scene: every object, hidden ones too,
		/// gets OnDestroy, and all routines are dropped.
		/// </summary>
		public static void LoadLevel (string name) {
			foreach (GameObject o in GameObject.scene) o.SendMessage("OnDestroy");
			GameObject.scene.Clear();
			Engine.routines.Clear();
			loadedLevelName = name;
		}

		// Nothing is drawn: a blank 1x1 PNG.
		public static void CaptureScreenshot (string filename) {
			File.WriteAllBytes(filename, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR42mNgAAIAAAUAAen63NgAAAAASUVORK5CYII="));
			Console.WriteLine("screenshot " + filename);
		}
	}

	public static class Engine {
		internal static List<IEnumerator> routines = new List<IEnumerator>();

		public static void Frame () {
			foreach (GameObject o in GameObject.scene.ToArray()) {
				if (!o.activeSelf) continue;
				// Start is tracked per object, so a component added after its object's first frame
				// never gets Start, unlike Unity.
				if (!o.started) o.SendMessage("Start");
				o.started = true;
				o.SendMessage("Update");
			}
			foreach (IEnumerator routine in routines.ToArray())
				if (!routine.MoveNext()) routines.Remove(routine);
			Time.time += Time.deltaTime;
		}
	}
}

namespace UnityEngine.UI { }
