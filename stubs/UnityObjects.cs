// Stand-in for Unity's engine (UnityEngine): objects, components and their copies, as the scripts
// call them. Headless and written from the scripts' calls; no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static implicit operator bool(Object o) { return Alive(o); }
		public static bool operator ==(Object a, Object b) { return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>Takes effect at the end of the frame; a component goes alone, a GameObject with its children.</summary>
		public static void Destroy(Object o)
		{
			if (Alive(o)) Engine.destroyQueue.Add(o);
		}

		/// <summary>Copies an object (or the object of a component) with its children and components.</summary>
		public static Object Instantiate(Object original)
		{
			Component component = original as Component;
			GameObject source = component != null ? component.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject copy = source.Copy(null, map);
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				Component c = pair.Value as Component;
				if (c != null) c.CopyFields((Component)pair.Key, map);
			}
			if (!Engine.building) copy.Activate();
			return component != null ? map[component] : copy;
		}
	}

	public class GameObject : Object
	{
		[NonSerialized] internal List<Component> components = new List<Component>();
		[NonSerialized] internal bool inScene;
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			if (!Engine.building) Engine.objects.Add(this);
			inScene = !Engine.building;
		}

		internal GameObject Copy(Transform parent, Dictionary<Object, Object> map)
		{
			bool was = Engine.building;
			Engine.building = true;
			// The copy keeps the name as it is, unlike Unity, which adds "(Clone)" to it, so Find
			// may return either object.
			var copy = new GameObject(name) { tag = tag, layer = layer };
			Engine.building = was;
			map[this] = copy;
			map[transform] = copy.transform;
			foreach (Component c in components)
			{
				if (c is Transform) continue;
				Component added = (Component)Activator.CreateInstance(c.GetType());
				added.gameObject = copy;
				copy.components.Add(added);
				map[c] = added;
			}
			copy.transform.SetParent(parent, false);
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Copy(copy.transform, map);
			return copy;
		}

		/// <summary>Puts a built object and its children into the running scene and wakes their scripts.</summary>
		public void Activate()
		{
			var all = new List<GameObject>();
			Collect(all);
			foreach (GameObject o in all)
			{
				o.inScene = true;
				Engine.objects.Add(o);
			}
			foreach (GameObject o in all)
				foreach (Component c in o.components.ToArray()) Engine.Wake(c);
		}

		void Collect(List<GameObject> all)
		{
			all.Add(this);
			foreach (Transform child in transform.children) child.gameObject.Collect(all);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public bool CompareTag(string t) { return tag == t; }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string type) { return GetComponent(Engine.ScriptType(type)); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(string type) { return AddComponent(Engine.ScriptType(type)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (inScene) Engine.Wake(c);
			return c;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject o in Engine.objects)
				if (o.name == name && !o.destroyed) return o;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject o in Engine.objects)
				if (o.tag == tag && !o.destroyed) return o;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.FindAll(o => o.tag == tag && !o.destroyed).ToArray();
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject owner;

		public GameObject gameObject { get { return owner; } internal set { owner = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Animation animation { get { return gameObject.animation; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public bool CompareTag(string t) { return gameObject.tag == t; }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		static bool EngineType(Type t) { return t.Namespace == "UnityEngine"; }

		/// <summary>
		/// As Unity does: the engine's own state and a script's public fields are copied; references
		/// into the copied hierarchy point at the copies.
		/// </summary>
		internal void CopyFields(Component source, Dictionary<Object, Object> map)
		{
			for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Private script fields are never copied here, even those that Unity would
					// copy because they are marked SerializeField.
					if (f.IsNotSerialized || (!f.IsPublic && !EngineType(t))) continue;
					f.SetValue(this, Remap(f.GetValue(source), map));
				}
			}
			Copied();
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			Object copy;
			if (!ReferenceEquals(o, null) && map.TryGetValue(o, out copy)) return copy;
			Array array = value as Array;
			if (array == null) return value;
			Array copied = (Array)array.Clone();
			for (int i = 0; i < copied.Length; i++) copied.SetValue(Remap(copied.GetValue(i), map), i);
			return copied;
		}

		internal virtual void Copied() { }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Transform : Component
	{
		[NonSerialized] internal List<Transform> children = new List<Transform>();
		[NonSerialized] Transform parentTransform;
		Vector3 local;
		Vector3 euler;
		public Vector3 localScale = Vector3.one;

		public Vector3 localPosition { get { return local; } set { local = value; } }

		public Vector3 position
		{
			// The world position is only the sum of the local offsets, unlike Unity, where a
			// parent's rotation and scale also move the child.
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }

		internal void SetParent(Transform p, bool keepWorld)
		{
			Vector3 world = position;
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = p;
			if (p != null) p.children.Add(this);
			if (keepWorld) position = world;
		}

		/// <summary>
		/// Angles are only summed and move neither the position nor the children, unlike Unity.
		/// </summary>
		public void Rotate(float x, float y, float z) { euler = euler + new Vector3(x, y, z); }
		public void Rotate(Vector3 angles) { euler = euler + angles; }
		public void Translate(Vector3 v) { position = position + v; }

		/// <summary>The z angle, which the 2D sprites turn by.</summary>
		internal float angle { get { return euler.z; } set { euler.z = value; } }

		public Transform FindChild(string name)
		{
			foreach (Transform c in children)
				if (c.name == name) return c;
			return null;
		}
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Material
	{
		public Texture mainTexture;
		public Vector2 mainTextureScale = new Vector2(1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override void Copied()
		{
			material = new Material { mainTexture = material.mainTexture, mainTextureScale = material.mainTextureScale };
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = Vector3.one;

		/// <summary>World box: the size follows the object's scale, which is a sprite's size.</summary>
		internal void Bounds(out Vector3 min, out Vector3 max)
		{
			Vector3 s = transform.localScale;
			Vector3 c = transform.position + Vector3.Scale(center, s);
			Vector3 half = Vector3.Scale(size, s) * 0.5f;
			half = new Vector3(Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z));
			min = c - half;
			max = c + half;
		}
	}

	public class BoxCollider : Collider { }

	public enum ForceMode { VelocityChange }

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationZ = 64, FreezeRotation = 112
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
		public bool useGravity = true;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (mode == ForceMode.VelocityChange) velocity = velocity + force;
		}
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class GUIText : Component
	{
		public string text = "";
	}

	public enum WrapMode { Default, Loop }

	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		internal string playing;

		/// <summary>
		/// This always gives true, unlike Unity, which gives false when no clip of that name can be
		/// played.
		/// </summary>
		public bool Play(string name) { playing = name; return true; }
		public void Stop() { playing = null; }
	}

	public class AudioClip : Object
	{
		/// <summary>The stand-in's clips are silent; they last this many seconds.</summary>
		public float length = 1;
		public bool isReadyToPlay { get { return true; } }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool mute;
		bool playing;
		float started;

		public bool isPlaying
		{
			get { return playing && (loop || clip == null || Time.realtimeSinceStartup - started < clip.length); }
		}

		public void Play()
		{
			playing = true;
			started = Time.realtimeSinceStartup;
			Engine.Report("sound " + (clip == null ? "(none)" : clip.name) + (mute ? " (muted)" : ""));
		}

		public void Stop() { playing = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class WWW
	{
		string url;

		public WWW(string url) { this.url = url; }

		/// <summary>
		/// Nothing is fetched, unlike Unity's WWW; the clip only takes the url as its name.
		/// </summary>
		public AudioClip GetAudioClip(bool threeD, bool stream) { return new AudioClip { name = url }; }
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awake;
		[NonSerialized] internal bool started;
		[NonSerialized] internal List<Engine.Routine> routines = new List<Engine.Routine>();

		/// <summary>Runs the named method (private ones too) up to its first yield.</summary>
		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Engine.Message(GetType(), methodName).Invoke(this, null));
		}

		public void StartCoroutine(IEnumerator routine)
		{
			var r = new Engine.Routine { body = routine };
			if (r.Step()) routines.Add(r);
		}
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }
}
