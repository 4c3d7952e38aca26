// Stand-in for Unity's player loop (UnityEngine): the host program (the tests, the example) drives frames,
// sets input between them, delivers mouse and trigger messages, and reads what the game did: scenes
// loaded, Quit and OpenURL calls, and the log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static bool InFrame;
		internal static string pendingScene;
		static GameObject hovered;

		// What the game did, for the host to read.
		public static string Scene = "";
		public static readonly List<string> LoadedScenes = new List<string>();
		public static readonly List<string> OpenedURLs = new List<string>();
		public static bool Quit;
		public static readonly List<string> Log = new List<string>();
		public static readonly List<string> Errors = new List<string>();
		// Called after a scene load has destroyed the old scene's objects: the host adds the new scene's.
		public static Action<string> OnSceneLoad;

		// Starts afresh: no objects, no input, the given scene name, game time zero.
		public static void Reset(string scene = "") {
			foreach (GameObject go in objects.ToList()) go.destroyed = true;
			objects.Clear();
			destroyQueue.Clear();
			routines.Clear();
			pendingScene = null;
			hovered = null;
			Scene = scene;
			LoadedScenes.Clear();
			OpenedURLs.Clear();
			Quit = false;
			Log.Clear();
			Errors.Clear();
			OnSceneLoad = null;
			Time.time = 0;
			Time.frameCount = 0;
			Input.Reset();
			Resources.cache.Clear();
			AudioListener.volume = 1f;
			AudioListener.pause = false;
			Cursor.visible = true;
			Cursor.lockState = CursorLockMode.None;
			Physics.RayHit = null;
		}

		public static void Frames(int count) { for (int i = 0; i < count; i++) Frame(); }

		// Runs frames until the game time has moved on by the given seconds.
		public static void RunFor(float seconds) {
			float end = Time.time + seconds;
			while (Time.time < end - 1e-4f) Frame();
		}

		// Runs frames until the condition holds; false when it never did within the frames given.
		public static bool RunUntil(Func<bool> condition, int maxFrames = 2000) {
			for (int i = 0; i < maxFrames; i++) {
				if (condition()) return true;
				Frame();
			}
			return condition();
		}

		// The mouse now rests on this object (null: on nothing); Unity's OnMouse* messages follow.
		public static void Hover(GameObject target) {
			if (hovered != null && hovered != target) Deliver(hovered, "OnMouseExit", null);
			if (target != null && hovered != target) Deliver(target, "OnMouseEnter", null);
			hovered = target;
		}

		// Delivers a message the engine itself sends (mouse, triggers, collisions): no error when nobody takes it.
		public static void Deliver(GameObject target, string method, object value) { Send(target, method, value, value != null, false); }

		// One frame of Unity's player loop.
		public static void Frame() {
			InFrame = true;
			Time.frameCount++;
			Time.time += Time.deltaTime;
			WWW.WaitForPending();
			if (hovered != null && hovered.activeInHierarchy) {
				Deliver(hovered, "OnMouseOver", null);
				if (Input.GetMouseButtonDown(0)) Deliver(hovered, "OnMouseDown", null);
				if (Input.GetMouseButtonUp(0)) Deliver(hovered, "OnMouseUp", null);
			}
			StartNew();
			// No FixedUpdate is ever called in this stub, unlike Unity, which calls it at the
			// fixed physics timestep, none, one or several times a frame.
			foreach (MonoBehaviour b in Live()) if (b.started && Runs(b)) Call(b, "Update");
			StepRoutines();
			foreach (MonoBehaviour b in Live()) if (b.started && Runs(b)) Call(b, "LateUpdate");
			// OnGUI is called once a frame in this stub, unlike Unity, which calls it at least
			// twice a frame (a layout pass, then a repaint pass) and again for each input event.
			foreach (MonoBehaviour b in Live()) if (b.started && Runs(b)) Call(b, "OnGUI");
			while (destroyQueue.Count > 0) {
				Object o = destroyQueue[0];
				destroyQueue.RemoveAt(0);
				DestroyNow(o);
			}
			InFrame = false;
			if (pendingScene != null) LoadScene();
			Input.EndFrame();
		}

		static void StartNew() {
			foreach (MonoBehaviour b in Live()) {
				if (b.started || !Runs(b)) continue;
				b.started = true;
				Call(b, "Start");
			}
		}

		static List<MonoBehaviour> Live() {
			return objects.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Runs(MonoBehaviour b) { return !b.IsGone && b.enabled && b.gameObject.activeInHierarchy; }

		static void LoadScene() {
			string scene = pendingScene;
			pendingScene = null;
			// Objects made during the frame still get their Start (Unity runs it within that frame) before the old scene goes.
			StartNew();
			foreach (GameObject go in objects.Where(g => g.transform.parent == null && !g.keepOnLoad).ToList()) DestroyNow(go);
			Scene = scene;
			LoadedScenes.Add(scene);
			if (OnSceneLoad != null) OnSceneLoad(scene);
			foreach (MonoBehaviour b in Live()) {
				if (!Runs(b)) continue;
				MethodInfo m = FindMethod(b.GetType(), "OnLevelWasLoaded", true) ?? FindMethod(b.GetType(), "OnLevelWasLoaded", false);
				// This stub passes the count of scenes loaded since Reset as OnLevelWasLoaded's
				// argument, unlike Unity, which passes the loaded level's build index.
				if (m != null) Invoke(b, m, m.GetParameters().Length == 1 ? new object[] { LoadedScenes.Count } : null);
			}
		}

		internal static List<GameObject> Tree(GameObject root) {
			List<GameObject> all = new List<GameObject> { root };
			foreach (Transform c in root.transform.children.ToList()) all.AddRange(Tree(c.gameObject));
			return all;
		}

		internal static void Activate(Component c) {
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null) return;
			if (!b.awoken) {
				b.awoken = true;
				Call(b, "Awake");
			}
			if (b.enabled && !b.IsGone) Call(b, "OnEnable");
		}

		internal static void Deactivate(Component c) {
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null) return;
			foreach (Coroutine r in routines) if (r.owner == b) r.done = true;
			if (b.enabled) Call(b, "OnDisable");
		}

		internal static void DestroyNow(Object o) {
			if (o.IsGone) return;
			GameObject go = o as GameObject;
			if (go == null) {
				Component c = o as Component;
				if (c != null && c.gameObject.activeInHierarchy) {
					Deactivate(c);
					if (c is MonoBehaviour) Call((MonoBehaviour)c, "OnDestroy");
				}
				o.destroyed = true;
				return;
			}
			foreach (GameObject g in Tree(go)) {
				bool wasActive = g.activeInHierarchy;
				foreach (Component c in g.components.ToList()) {
					if (wasActive) Deactivate(c);
					if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Call((MonoBehaviour)c, "OnDestroy");
				}
			}
			foreach (GameObject g in Tree(go)) {
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
				objects.Remove(g);
			}
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
		}

		// Methods are looked up through the whole class chain, whatever their access, as Unity does.
		internal static MethodInfo FindMethod(Type type, string name, bool oneArgument) {
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (m.Name == name && m.GetParameters().Length == (oneArgument ? 1 : 0)) return m;
				}
			}
			return null;
		}

		internal static void Call(MonoBehaviour b, string name) {
			MethodInfo m = FindMethod(b.GetType(), name, false);
			if (m != null) Invoke(b, m, null);
		}

		static object Invoke(MonoBehaviour b, MethodInfo m, object[] args) {
			try {
				object result = m.Invoke(b, args);
				if (result is IEnumerator) return StartRoutine(b, (IEnumerator)result, m.Name);
				return result;
			} catch (TargetInvocationException e) {
				// Unity logs a script's exception and goes on with the next script.
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + b.GetType().Name + "." + m.Name + "\n" + e.InnerException.StackTrace);
				return null;
			}
		}

		internal static void Send(GameObject target, string method, object value, bool withValue, bool requireReceiver) {
			if (target.IsGone || !target.activeInHierarchy) return;
			bool received = false;
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList()) {
				MethodInfo m = FindMethod(b.GetType(), method, true);
				if (m != null && (value == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(value))) {
					Invoke(b, m, new[] { value });
				} else {
					m = FindMethod(b.GetType(), method, false);
					if (m == null) continue;
					Invoke(b, m, null);
				}
				received = true;
			}
			if (!received && requireReceiver) Debug.LogError("SendMessage " + method + " has no receiver!");
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string method) {
			Coroutine c = new Coroutine { owner = owner, method = method };
			// A coroutine started on an inactive object gives a Coroutine that never runs and logs
			// nothing in this stub, unlike Unity, which logs an error that the coroutine couldn't
			// be started.
			if (routine == null || !owner.gameObject.activeInHierarchy) return c;
			c.stack.Push(routine);
			routines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c) {
			while (!c.done && c.stack.Count > 0) {
				IEnumerator top = c.stack.Peek();
				bool more;
				try {
					more = top.MoveNext();
				} catch (Exception e) {
					Debug.LogError(e.GetType().Name + ": " + e.Message + " in coroutine " + c.owner.GetType().Name + "." + c.method + "\n" + e.StackTrace);
					c.done = true;
					break;
				}
				if (!more) {
					c.stack.Pop();
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator) {
					c.stack.Push((IEnumerator)current);
					continue;
				}
				c.wait = current;
				c.waitFrame = Time.frameCount;
				if (current is WaitForSeconds) c.waitUntil = Time.time + ((WaitForSeconds)current).seconds;
				return;
			}
			c.done = true;
		}

		static bool Ready(Coroutine c) {
			if (c.waitFrame >= Time.frameCount) return false;
			if (c.wait is WaitForSeconds) return Time.time >= c.waitUntil - 1e-4f;
			if (c.wait is WWW) return ((WWW)c.wait).isDone;
			if (c.wait is Coroutine) return ((Coroutine)c.wait).done;
			// Any other yielded value resumes in the next frame here, WaitForEndOfFrame included,
			// unlike Unity, which resumes WaitForEndOfFrame at the end of the same frame.
			return true;
		}

		static void StepRoutines() {
			foreach (Coroutine c in routines.ToList()) {
				if (c.owner.IsGone || !c.owner.gameObject.activeInHierarchy) c.done = true;
				if (!c.done && Ready(c)) Advance(c);
			}
			routines.RemoveAll(c => c.done);
		}

		// Instantiate: a copy of the object with its children and components, public fields copied and
		// references inside the copied tree pointed at the copies, as Unity does.
		internal static GameObject CloneTree(GameObject original, Action<Transform> place) {
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CopyObject(original, null, map);
			copy.name = original.name + "(Clone)";
			if (place != null) place(copy.transform);
			foreach (Object o in map.Values.ToList()) {
				if (!(o is Component) || o is Transform) continue;
				foreach (FieldInfo f in PublicFields(o.GetType())) f.SetValue(o, Remap(f.GetValue(o), map));
			}
			if (copy.activeInHierarchy) {
				foreach (GameObject g in Tree(copy)) if (g.activeInHierarchy) foreach (Component c in g.components.ToList()) Activate(c);
			}
			return copy;
		}

		static GameObject CopyObject(GameObject original, Transform parent, Dictionary<Object, Object> map) {
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.active = original.activeSelf;
			map[original] = copy;
			map[original.transform] = copy.transform;
			if (parent != null) copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			foreach (Component c in original.components) {
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = copy;
				foreach (FieldInfo f in PublicFields(c.GetType())) f.SetValue(n, f.GetValue(c));
				if (c is Behaviour) ((Behaviour)n).enabled = ((Behaviour)c).enabled;
				if (c is Renderer) {
					((Renderer)n).material = ((Renderer)c).material;
					((Renderer)n).enabled = ((Renderer)c).enabled;
				}
				if (c is TextMesh) ((TextMesh)n).text = ((TextMesh)c).text;
				copy.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in original.transform.children) CopyObject(child.gameObject, copy.transform, map);
			return copy;
		}

		/// <summary>
		/// Instantiate here copies every public, non-readonly field, of whatever type, unlike
		/// Unity, which also copies private fields marked [SerializeField] and skips field types it
		/// can't serialize, such as dictionaries.
		/// </summary>
		static IEnumerable<FieldInfo> PublicFields(Type type) {
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
					if (!f.IsInitOnly) yield return f;
				}
			}
		}

		// A component in a scene has its public strings, arrays and lists filled by Unity's serializer:
		// empty, never null.
		internal static void Serialized(Component c) {
			foreach (FieldInfo f in PublicFields(c.GetType())) {
				if (f.GetValue(c) != null) continue;
				if (f.FieldType == typeof(string)) f.SetValue(c, "");
				else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map) {
			Object o = value as Object;
			if (o != null) {
				Object found;
				return map.TryGetValue(o, out found) ? found : value;
			}
			if (value is Array) {
				Array a = (Array)((Array)value).Clone();
				for (int i = 0; i < a.Length; i++) a.SetValue(Remap(a.GetValue(i), map), i);
				return a;
			}
			if (value is IList && value.GetType().IsGenericType) {
				IList l = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in (IList)value) l.Add(Remap(item, map));
				return l;
			}
			return value;
		}

		internal static object CloneAsset(Object original) {
			return typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
		}
	}
}
