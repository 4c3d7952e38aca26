// Stand-in for Unity's object model (UnityEngine): Object with Unity's null-likeness, GameObject with its
// scene graph, Find by name, path and tag, components, Transform, MonoBehaviour with coroutines and
// SendMessage, Instantiate and Destroy. The player loop that drives them is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		string objectName = "";
		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool IsGone { get { return destroyed; } }
		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.IsGone; }
		public static bool operator ==(Object a, Object b) {
			bool an = IsNull(a), bn = IsNull(b);
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name; }

		public static void Destroy(Object o) {
			if (IsNull(o)) return;
			// Outside a frame the object goes at once; Unity always holds Destroy until the end of
			// the current frame.
			if (Host.InFrame) Host.destroyQueue.Add(o); else Host.DestroyNow(o);
		}

		public static void DontDestroyOnLoad(Object o) {
			GameObject go = o as GameObject ?? (o as Component)?.gameObject;
			// For a child object the whole root is kept; Unity only warns for a non-root object
			// and keeps nothing.
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static Object Instantiate(Object original) {
			if (original is GameObject) return Host.CloneTree((GameObject)original, null);
			if (original is Component) {
				Component c = (Component)original;
				GameObject copy = Host.CloneTree(c.gameObject, null);
				return copy.components[c.gameObject.components.IndexOf(c)];
			}
			Object clone = (Object)Host.CloneAsset(original);
			clone.name = original.name + "(Clone)";
			return clone;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject go = original as GameObject ?? (original as Component)?.gameObject;
			if (go == null) return Instantiate(original);
			GameObject copy = Host.CloneTree(go, t => { t.localPosition = position; t.localRotation = rotation; });
			return original is GameObject ? copy : (Object)copy.components[go.components.IndexOf((Component)original)];
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad, isAsset;
		internal bool active = true;
		public string tag { get; set; }
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return !destroyed && !isAsset && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject(string name) : this(name, false) { }

		internal GameObject(string name, bool asset) {
			this.name = name;
			tag = "Untagged";
			isAsset = asset;
			transform = new Transform();
			transform.go = this;
			components.Add(transform);
			if (!asset) Host.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			Host.Serialized(c);
			components.Add(c);
			if (activeInHierarchy) Host.Activate(c);
			return c;
		}

		public T GetComponent<T>() where T : class {
			foreach (Component c in components) if (!c.destroyed && c is T) return c as T;
			return null;
		}

		public Component GetComponent(string type) {
			foreach (Component c in components) if (!c.destroyed && c.GetType().Name == type) return c;
			return null;
		}

		public void SetActive(bool value) {
			if (active == value) return;
			List<GameObject> tree = Host.Tree(this);
			List<bool> before = tree.Select(g => g.activeInHierarchy).ToList();
			active = value;
			for (int i = 0; i < tree.Count; i++) {
				if (before[i] == tree[i].activeInHierarchy) continue;
				foreach (Component c in tree[i].components.ToList()) {
					if (value) Host.Activate(c); else Host.Deactivate(c);
				}
			}
		}

		public void SendMessage(string method) { Host.Send(this, method, null, false, true); }
		public void SendMessage(string method, object value) { Host.Send(this, method, value, true, true); }

		public static GameObject Find(string path) {
			bool rooted = path.StartsWith("/");
			string[] parts = path.Trim('/').Split('/');
			foreach (GameObject go in Host.objects) {
				if (!go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
				Transform t = go.transform;
				bool match = true;
				for (int i = parts.Length - 2; i >= 0 && match; i--) {
					t = t.parent;
					match = t != null && t.name == parts[i];
				}
				if (match && (!rooted || t.parent == null)) return go;
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Host.objects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
		}
		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
	}

	public class Component : Object {
		internal GameObject go;
		internal override bool IsGone { get { return destroyed || go == null || go.destroyed; } }
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		bool isEnabled = true;
		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value) return;
				isEnabled = value;
				if (go != null && go.activeInHierarchy && this is MonoBehaviour) Host.Call((MonoBehaviour)this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class Coroutine {
		internal MonoBehaviour owner;
		internal string method;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal int waitFrame;
		internal float waitUntil;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartRoutine(this, routine, null); }

		public Coroutine StartCoroutine(string method) { return StartCoroutine(method, null); }

		public Coroutine StartCoroutine(string method, object value) {
			MethodInfo m = Host.FindMethod(GetType(), method, value != null);
			if (m == null || m.ReturnType != typeof(IEnumerator)) {
				Debug.LogError("Coroutine '" + method + "' couldn't be started!");
				return null;
			}
			object routine = m.Invoke(this, value != null ? new[] { value } : null);
			return Host.StartRoutine(this, routine as IEnumerator, method);
		}

		public void StopCoroutine(string method) {
			foreach (Coroutine c in Host.routines) if (c.owner == this && c.method == method) c.done = true;
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component, IEnumerable {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Transform Find(string path) {
			Transform t = this;
			foreach (string part in path.Split('/')) {
				t = t.children.FirstOrDefault(c => !c.IsGone && c.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public IEnumerator GetEnumerator() { return children.Where(c => !c.IsGone).ToList().GetEnumerator(); }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
		public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
		public void Rotate(Vector3 euler, Space space) {
			Quaternion q = Quaternion.Euler(euler.x, euler.y, euler.z);
			if (space == Space.Self) localRotation = localRotation * q; else rotation = q * rotation;
		}
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void Translate(Vector3 translation) { position = position + rotation * translation; }
	}

	// Components that hold state for the scripts and draw nothing.
	public class Renderer : Component {
		Material mat;
		public bool enabled { get; set; } = true;
		public Material material { get { return mat ?? (mat = new Material((Shader)null)); } set { mat = value; } }
	}
	public class MeshRenderer : Renderer { }
	public class SpriteRenderer : Renderer { }
	public class MeshFilter : Component { }
	public class TextMesh : Component {
		public string text { get; set; } = "";
	}
	public class GUIText : Behaviour {
		public string text { get; set; } = "";
	}
	public class Collider : Component {
		public bool isTrigger { get; set; }
	}
	public class CharacterController : Collider {
		public CollisionFlags Move(Vector3 motion) {
			// Moves by the full motion with no collision and always reports no contact; Unity's
			// CharacterController stops at colliders and returns the sides hit.
			transform.position = transform.position + motion;
			return CollisionFlags.None;
		}
	}
	public class Animator : Behaviour {
		internal readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool b; return bools.TryGetValue(name, out b) && b; }
	}
	public class Camera : Behaviour {
		public float farClipPlane { get; set; } = 1000f;
		public float orthographicSize { get; set; } = 5f;
		public static Camera main {
			get {
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}
		/// <summary>
		/// The screen point is ignored, so the ray always runs from the camera along its forward
		/// axis; Unity casts through that point.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 point) { return new Ray(transform.position, transform.forward); }
	}

	// Assets.
	public class Shader : Object {
		/// <summary>
		/// Any name gives a new Shader; Unity returns null for a shader it cannot find.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}
	public class Texture : Object { }
	public class Texture2D : Texture {
		// Host: the bytes of the image loaded into it, as downloaded.
		public byte[] bytes { get; internal set; }
		public Texture2D(int width, int height) { }
	}
	public class RenderTexture : Texture { }
	public class TextAsset : Object { }
	public class Material : Object {
		internal readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public Material(Shader shader) { }
		public Color color { get; set; }
		public Texture mainTexture { get; set; }
		public void SetFloat(string name, float value) { values[name] = value; }
		public void SetTexture(string name, Texture value) { values[name] = value; }
		public float GetFloat(string name) { object v; return values.TryGetValue(name, out v) ? (float)v : 0f; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute {
		public HeaderAttribute(string header) { }
	}
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public RequireComponent(Type type) { }
	}
}
