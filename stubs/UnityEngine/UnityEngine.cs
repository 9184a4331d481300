// Stands in for the Unity engine: a scene stepped a frame at a time; no physics, rendering or sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	// The engine's frame loop, which Unity's API doesn't have.
	public static class Engine {
		internal static List<GameObject> scene = new();
		static HashSet<MonoBehaviour> started = new();
		static List<(MonoBehaviour owner, IEnumerator routine, float at)> waiting = new();
		static float time;

		public static void Step(float deltaTime) {
			Time.deltaTime = deltaTime;
			time += deltaTime;
			var scripts = scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (var s in scripts)
				if (started.Add(s)) Call(s, "Start");
			foreach (var s in scripts)
				Call(s, "Update");
			foreach (var w in waiting.ToList())
				if (w.at <= time && waiting.Remove(w) && scene.Contains(w.owner.gameObject)) Run(w.owner, w.routine);
		}

		internal static void Run(MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext())
				waiting.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal static void Call(Component c, string method, params object[] args) {
			c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
		}
	}

	public class Object {
		public string name;

		// The object and its children leave the scene.
		public static void Destroy(Object obj) {
			// Destroy acts at once and takes only a GameObject, so a component passed in throws on
			// the cast. Unity delays destruction until after the current Update loop and accepts
			// components too.
			var go = (GameObject)obj;
			foreach (var child in Engine.scene.FindAll(g => g.transform.parent == go.transform))
				Destroy(child);
			Engine.scene.Remove(go);
		}
	}

	public class GameObject : Object {
		public string tag;
		public Transform transform;
		internal List<Component> components = new();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component => (T)Add(typeof(T));

		Component Add(Type type) {
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(r.type.IsInstanceOfType)) Add(r.type);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		// Calls the method, private or not, on each script of the object.
		public void SendMessage(string methodName, object value) {
			// A method that no component has is skipped without a word, while Unity's SendMessage
			// reports an error by default when no receiver is found.
			foreach (var c in components.ToList())
				Engine.Call(c, methodName, value);
		}

		// "A/B" is the child B of the root object A.
		public static GameObject Find(string name) {
			string[] path = name.Split('/');
			GameObject found = null;
			foreach (string part in path) {
				found = Engine.scene.Find(g => g.name == part && (path.Length == 1 || g.transform.parent == found?.transform));
				if (found == null) break;
			}
			return found;
		}

		public static GameObject FindWithTag(string tag) => Engine.scene.Find(g => g.tag == tag);
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		// The object itself first, then its children.
		public T GetComponentInChildren<T>() where T : Component => GetComponent<T>()
			?? Engine.scene.Where(g => g.transform.parent == transform).Select(g => g.transform.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour {
		// Runs to the first yield at once; the frame step resumes it.
		public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
	}

	public class Transform : Component {
		public Vector3 position;
		public Transform parent;
		public Vector3 eulerAngles;

		public Vector3 forward {
			get {
				// Only the y angle counts here, whereas Unity's forward follows the whole
				// rotation.
				float r = eulerAngles.y * MathF.PI / 180;
				return new Vector3(MathF.Round(MathF.Sin(r), 5), 0, MathF.Round(MathF.Cos(r), 5));
			}
		}

		// Adds to the heading.
		public void Rotate(float x, float y, float z) {
			eulerAngles = eulerAngles + new Vector3(x, y, z);
			eulerAngles.y %= 360;
		}

		public void Rotate(Vector3 angles) => Rotate(angles.x, angles.y, angles.z);
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = target - current;
			float distance = MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
			return distance <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / distance);
		}

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public static class Time { public static float deltaTime; }

	public static class Random {
		static System.Random random = new();
		// The max is left out.
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class RequireComponent : Attribute {
		internal Type type;
		public RequireComponent(Type type) => this.type = type;
	}

	public class Collider : Component { }

	public class CharacterController : Collider {
		public void SimpleMove(Vector3 speed) => transform.position = transform.position + new Vector3(speed.x, 0, speed.z) * Time.deltaTime;
	}
	public class ControllerColliderHit { public GameObject gameObject; }
	public class Collision { public GameObject gameObject; }
	public class Rigidbody : Component { public bool useGravity = true; }
	public class Renderer : Component { public Material material; }
	public class MeshRenderer : Renderer { }
	public class Material : Object { }
	public class AudioClip : Object { }

	// There is no audio device: it prints which clip plays.
	public class AudioSource : Behaviour {
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) => Console.WriteLine($"AudioSource plays {clip.name} at {position}, volume {volume}");
	}

	public static class Application {
		public static string loadedLevelName;
		public static bool quit;

		// Empties the scene, as a scene change does.
		public static void LoadLevel(string name) {
			// Only the name is kept and the scene emptied. Unlike Unity, no objects of the named
			// scene are created.
			loadedLevelName = name;
			Engine.scene.Clear();
		}

		public static void Quit() {
			// Sets a flag and prints, where Unity's Quit closes a built player.
			quit = true;
			Console.WriteLine("The game quits");
		}
	}
}

namespace UnityEngine.UI {
	public class RawImage : Behaviour { }
}
