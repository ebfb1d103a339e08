// Stand-in for Unity's scene objects (UnityEngine: Object, GameObject, Component, MonoBehaviour, Transform,
// Renderer, TextMesh, Collider, Rigidbody, Camera): only the members the scripts and the host use. The
// frames that drive them are in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		// Takes effect at the end of the frame, or after t seconds of game time.
		public static void Destroy(Object obj, float t)
		{
			if (obj == null) return;
			Host.destroyQueue.Add(new KeyValuePair<Object, double>(obj, Host.time + t));
		}

		// Copies the object with its children and components into the scene. Fields that point inside the
		// original point into the copy.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = source.CopyInto(null, map);
			copy.name = source.name + "(Clone)";
			foreach (Object o in map.Values)
			{
				if (!(o is Component c)) continue;
				for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component) && t != null; t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (f.GetValue(c) is Object target && map.TryGetValue(target, out Object inside)) f.SetValue(c, inside);
					}
				}
			}
			// The rotation argument is ignored here, unlike Unity, which gives the copy that
			// rotation.
			copy.transform.position = position;
			copy.Wake();
			return map[original];
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal bool isPrefab;
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		// A new object joins the scene.
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		internal bool inScene { get { return !destroyed && !transform.root.gameObject.isPrefab; } }
		internal bool live { get { return inScene && activeInHierarchy; } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public void SetActive(bool value)
		{
			active = value;
			Wake();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Wake();
			return c;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		// Calls the method on each component that has it, public or not, with or without its parameter.
		public void SendMessage(string methodName) { Host.Send(this, methodName, null); }

		public static GameObject Find(string name)
		{
			// A name containing slashes is matched as a whole here, unlike Unity, where slashes
			// walk a path through children.
			foreach (GameObject go in Host.objects) if (go.live && go.name == name) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag that is not defined gives an empty array in this stub, unlike Unity, which
			// throws.
			return Host.objects.FindAll(go => go.live && go.tag == tag).ToArray();
		}

		// Awake for each component that is live now and has not had it.
		internal void Wake()
		{
			if (!live) return;
			foreach (Component c in components.ToArray())
			{
				if (c.awoken || !(c is MonoBehaviour)) continue;
				c.awoken = true;
				Host.Call(c, "Awake", null);
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Wake();
		}

		internal GameObject CopyInto(Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(name) { tag = tag, active = active };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.position = transform.position;
			copy.transform.localScale = transform.localScale;
			copy.transform.parent = parent;
			foreach (Component c in components)
			{
				if (c is Transform) continue;
				Component cc = c.CopyFor(copy);
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in transform.children) child.gameObject.CopyInto(copy.transform, map);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awoken, started;

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Camera camera { get { return gameObject.camera; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal virtual Component CopyFor(GameObject owner)
		{
			// Every field, private or not, is copied here, and reference-type values such as
			// arrays and lists are shared with the original. Unity copies only serialized fields
			// and gives the clone its own arrays and lists.
			var c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.awoken = c.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
	}

	public class Transform : Component
	{
		private Vector3 worldPosition;
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		// The position in the world; children move with their parent.
		public Vector3 position
		{
			get { return worldPosition; }
			set
			{
				Vector3 delta = value - worldPosition;
				worldPosition = value;
				foreach (Transform child in children) child.position = child.position + delta;
			}
		}

		// Setting it keeps the world position.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
	}

	public class Texture : Object
	{
	}

	public class Material
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Color color = Color.white;

		internal object Copy() { return MemberwiseClone(); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override Component CopyFor(GameObject owner)
		{
			var c = (Renderer)base.CopyFor(owner);
			c.material = (Material)material.Copy();
			return c;
		}
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	// A box: the transform's position is its centre and its localScale its size.
	public class Collider : Component
	{
		internal bool Contains(float x, float y)
		{
			Vector3 p = transform.position, s = transform.localScale;
			return Math.Abs(x - p.x) < Math.Abs(s.x) / 2 && Math.Abs(y - p.y) < Math.Abs(s.y) / 2;
		}

		internal bool Overlaps(Collider other)
		{
			Vector3 a = transform.position, b = other.transform.position, sa = transform.localScale, sb = other.transform.localScale;
			return Math.Abs(a.x - b.x) < (Math.Abs(sa.x) + Math.Abs(sb.x)) / 2
				&& Math.Abs(a.y - b.y) < (Math.Abs(sa.y) + Math.Abs(sb.y)) / 2
				&& Math.Abs(a.z - b.z) < (Math.Abs(sa.z) + Math.Abs(sb.z)) / 2;
		}
	}

	public class Rigidbody : Component
	{
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;

		public Transform transform { get { return collider.transform; } }
	}

	// The stand-in's camera looks along z, and a screen point is a point of the world's x and y.
	public class Camera : Behaviour
	{
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0f, 0f, 1f));
		}
	}

	public static class Physics
	{
		// The nearest live Collider box in front of the ray's origin that holds its x and y.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			float nearest = float.MaxValue;
			foreach (Collider c in Host.Colliders())
			{
				if (!c.Contains(ray.origin.x, ray.origin.y)) continue;
				float front = c.transform.position.z - Math.Abs(c.transform.localScale.z) / 2;
				// A box that encloses the ray's origin still counts as a hit here, unlike Unity,
				// whose raycasts miss colliders the origin lies inside.
				if (c.transform.position.z + Math.Abs(c.transform.localScale.z) / 2 < ray.origin.z || front >= nearest) continue;
				nearest = front;
				hitInfo.collider = c;
			}
			return hitInfo.collider != null;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored, so AddComponent here never adds the required component, unlike
		/// Unity, which adds it along with the script.
		/// </summary>
		public RequireComponent(Type requiredComponent) { }
	}
}
