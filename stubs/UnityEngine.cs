// Stand-in for the Unity engine (UnityEngine, .UI, .EventSystems): the members the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Color { public float r, g, b; public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; } }
	public struct Vector3 { public float x, y, z; public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; } }
	public class Transform { public Vector3 localPosition; }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public class WaitForSeconds { public WaitForSeconds(float seconds) { } }
	public class AudioClip : Object { }
	/// <summary>
	/// Runs the routine to its end at once and ignores what it yields, unlike Unity, which resumes
	/// it over later frames.
	/// </summary>
	public class MonoBehaviour : Component { public void StartCoroutine(IEnumerator routine) { while (routine.MoveNext()) { } } }
	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }

	public class Object {
		public string name;
		internal static List<Component> live = new List<Component>(); // of the loaded level
		public static T FindObjectOfType<T>() { return live.OfType<T>().FirstOrDefault(); }
	}

	public class GameObject : Object {
		public Transform transform = new Transform();
		public bool activeSelf = true;
		public GameObject(string name) { this.name = name; }
		public void SetActive(bool value) { activeSelf = value; }
		public T AddComponent<T>() where T : Component, new() { T c = new T(); c.gameObject = this; c.name = name; live.Add(c); c.SendMessage("Awake"); return c; }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		/// <summary>
		/// Calls only a non-public method of this one component; Unity's SendMessage reaches every
		/// script on the object, public methods too.
		/// </summary>
		public void SendMessage(string method) { MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic); if (m != null) m.Invoke(this, null); }
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop;
		public void PlayOneShot(AudioClip oneShot) { Debug.Log("play " + oneShot.name); }
		public void Play() { Debug.Log((loop ? "loop " : "play ") + clip.name); }
		public void Stop() { Debug.Log("stop " + clip.name); }
	}

	public static class Application {
		public static string loadedLevelName;
		public static void LoadLevel(string level) { Object.live.Clear(); loadedLevelName = level; Debug.Log("LoadLevel " + level); }
		public static void Quit() { Debug.Log("Quit"); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Kept only in memory for the process, whereas Unity saves PlayerPrefs to disk.
		/// </summary>
		static Dictionary<string, int> prefs = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue) { return prefs.ContainsKey(key) ? prefs[key] : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
	}
}

namespace UnityEngine.UI {
	public class Image : MonoBehaviour { public Color color; }
	public class Toggle : MonoBehaviour { public bool isOn = true; }
}

namespace UnityEngine.EventSystems {
	public class PointerEventData { }
	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}
