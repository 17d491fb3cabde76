// Stand-in for the Unity engine (namespace UnityEngine): only the types and members the game's
// scripts call, with the engine's behaviour where a job rests on it (object life cycle, coroutines,
// hierarchy and sibling order). Player is stand-in only: it runs the frames and prints what the
// renderer would draw. Screen, Application and the Android classes stand in for the device.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string m_Name;
		internal bool m_bDestroyed;

		public virtual string name { get { return m_Name; } set { m_Name = value; } }

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.m_bDestroyed;
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Only a GameObject is destroyed here; any other object, a component included, is ignored,
		/// unlike Unity, which removes components too. Teardown also happens at once (disable,
		/// OnDestroy, detach, mark), whereas Unity finishes destruction after the current frame's
		/// update.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null)
				return;
			go.SetActive(false);
			foreach (Component c in go.GetComponentsInChildren())
			{
				if (c is MonoBehaviour mb && mb.m_bAwake)
					Player.Call(mb, "OnDestroy");
				c.m_bDestroyed = true;
			}
			go.transform.SetParent(null, false);
			Transform.s_Roots.Remove(go.transform);
			MarkDestroyed(go.transform);
		}

		static void MarkDestroyed(Transform t)
		{
			t.gameObject.m_bDestroyed = true;
			foreach (Transform child in t.m_Children)
				MarkDestroyed(child);
		}

		/// <summary>
		/// Copies the object's whole hierarchy under the parent; references inside the copied
		/// hierarchy point at the copies, as Unity's Instantiate does.
		/// </summary>
		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Clone(source, parent, map);
			copy.name = source.name + "(Clone)";
			foreach (Object o in map.Values)
			{
				if (o is Component && !(o is Transform))
				{
					for (Type t = o.GetType(); t != typeof(Object); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							f.SetValue(o, Remap(f.GetValue(o), map));
				}
			}
			Player.Changed(copy, false);
			return (T)map[original];
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.m_bActive = false;
			copy.transform.SetParent(parent, false);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.m_Components)
			{
				if (c is Transform)
					continue;
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour mb)
					mb.m_bAwake = mb.m_bEnabled = mb.m_bStarted = false;
				copy.m_Components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in source.transform.m_Children)
				Clone(child.gameObject, copy.transform, map);
			// Set without events: the copy is switched on as a whole once its references are mapped.
			copy.m_bActive = source.activeSelf;
			return copy;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o)
				return map.TryGetValue(o, out Object copy) ? copy : o;
			if (value is Array array)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> m_Components = new List<Component>();
		internal bool m_bActive = true;

		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			// Every new object gets a RectTransform in this stub, while Unity's constructor adds a
			// plain Transform.
			transform = new RectTransform();
			transform.gameObject = this;
			m_Components.Add(transform);
			Transform.s_Roots.Add(transform);
		}

		public bool activeSelf { get { return m_bActive; } }

		public bool activeInHierarchy
		{
			get { return !m_bDestroyed && m_bActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			bool bWasActive = activeInHierarchy;
			m_bActive = value;
			Player.Changed(this, bWasActive);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type) == null)
					AddComponent(r.m_Type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			m_Components.Add(c);
			if (activeInHierarchy && c is MonoBehaviour mb)
				Player.Enable(mb);
			return c;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
				if (type.IsInstanceOfType(c) && !c.m_bDestroyed)
					return c;
			return null;
		}

		public T[] GetComponents<T>()
		{
			return m_Components.FindAll(c => c is T && !c.m_bDestroyed).ConvertAll(c => (T)(object)c).ToArray();
		}

		/// <summary>The components of this object and all below it, parents first.</summary>
		internal List<Component> GetComponentsInChildren()
		{
			List<Component> list = new List<Component>(m_Components);
			foreach (Transform child in transform.m_Children.ToArray())
				list.AddRange(child.gameObject.GetComponentsInChildren());
			return list;
		}

		/// <summary>Finds an active object by its path from a root, e.g. "Canvas/Main/Editor".</summary>
		public static GameObject Find(string name)
		{
			// A name without '/' matches only a root object here, while Unity's GameObject.Find
			// looks through every active object for it.
			Transform t = Transform.FindPath(name);
			return t != null && t.gameObject.activeInHierarchy ? t.gameObject : null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>What the renderer stand-in prints for this component, or null.</summary>
		internal virtual string Describe()
		{
			return null;
		}
	}

	public class Transform : Component
	{
		internal static List<Transform> s_Roots = new List<Transform>();
		internal List<Transform> m_Children = new List<Transform>();
		Transform m_Parent;

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return m_Parent; } }

		public int childCount { get { return m_Children.Count; } }

		List<Transform> Siblings { get { return m_Parent != null ? m_Parent.m_Children : s_Roots; } }

		public Transform GetChild(int index)
		{
			return m_Children[index];
		}

		/// <summary>
		/// worldPositionStays is ignored and localPosition stays as it was, whereas Unity, given
		/// true, changes the local values so that the world position is kept.
		/// </summary>
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			bool bWasActive = gameObject.activeInHierarchy;
			Siblings.Remove(this);
			m_Parent = parent;
			Siblings.Add(this);
			Player.Changed(gameObject, bWasActive);
		}

		public int GetSiblingIndex()
		{
			return Siblings.IndexOf(this);
		}

		public void SetSiblingIndex(int index)
		{
			List<Transform> siblings = Siblings;
			siblings.Remove(this);
			siblings.Insert(Math.Clamp(index, 0, siblings.Count), this);
		}

		/// <summary>Finds a child, active or not, by its path below this transform.</summary>
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				t = t.m_Children.Find(c => c.name == part);
				if (t == null)
					return null;
			}
			return t;
		}

		internal static Transform FindPath(string path)
		{
			string[] parts = path.Trim('/').Split('/', 2);
			Transform root = s_Roots.Find(t => t.name == parts[0]);
			return root == null || parts.Length == 1 ? root : root.Find(parts[1]);
		}
	}

	public class RectTransform : Transform
	{
	}

	public class MonoBehaviour : Component
	{
		internal bool m_bAwake, m_bEnabled, m_bStarted;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Player.StartCoroutine(this, routine, null);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine(methodName, null);
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
			return Player.StartCoroutine(this, (IEnumerator)method.Invoke(this, args), methodName);
		}

		public void StopCoroutine(string methodName)
		{
			Player.s_Coroutines.RemoveAll(c => c.m_Owner == this && c.m_MethodName == methodName);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Routine;
		internal string m_MethodName;
		internal double m_dResumeAt;
		internal long m_lFrame;
	}

	public sealed class WaitForSeconds
	{
		internal float m_fSeconds;

		public WaitForSeconds(float seconds)
		{
			m_fSeconds = seconds;
		}
	}

	/// <summary>
	/// Stand-in only: the frame loop (Awake, OnEnable, Start, Update, coroutines, OnDisable and
	/// OnDestroy in Unity's order) and the renderer's stand-in (Show).
	/// </summary>
	public static class Player
	{
		internal static List<Coroutine> s_Coroutines = new List<Coroutine>();
		static double s_dTime;
		static long s_lFrame;

		/// <summary>Removes every object and coroutine, for a new scene.</summary>
		public static void Clear()
		{
			foreach (Transform root in Transform.s_Roots.ToArray())
				Object.Destroy(root.gameObject);
			s_Coroutines.Clear();
		}

		/// <summary>Runs frames of the given step until that much time has passed.</summary>
		public static void Run(float seconds, float step = 0.02f)
		{
			for (int i = 0; i < (int)Math.Round(seconds / step); i++)
				Step(step);
		}

		public static void Step(float step = 0.02f)
		{
			s_lFrame++;
			s_dTime += step;
			foreach (MonoBehaviour mb in Behaviours())
			{
				if (mb.m_bEnabled && !mb.m_bStarted)
				{
					mb.m_bStarted = true;
					Call(mb, "Start");
				}
			}
			foreach (MonoBehaviour mb in Behaviours())
				if (mb.m_bEnabled && mb.m_bStarted)
					Call(mb, "Update");
			foreach (Coroutine c in s_Coroutines.ToArray())
				if (s_Coroutines.Contains(c) && c.m_lFrame < s_lFrame && s_dTime >= c.m_dResumeAt - 1e-6)
					Advance(c);
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (Transform root in Transform.s_Roots.ToArray())
				if (root.gameObject.activeInHierarchy)
					Collect(root, list);
			return list;
		}

		static void Collect(Transform t, List<MonoBehaviour> list)
		{
			foreach (Component c in t.gameObject.m_Components)
				if (c is MonoBehaviour mb)
					list.Add(mb);
			foreach (Transform child in t.m_Children)
				if (child.gameObject.activeSelf)
					Collect(child, list);
		}

		internal static void Changed(GameObject go, bool bWasActive)
		{
			bool bActive = go.activeInHierarchy;
			if (bActive == bWasActive)
				return;
			foreach (Component c in go.GetComponentsInChildren())
			{
				if (!(c is MonoBehaviour mb))
					continue;
				if (bActive && !mb.m_bEnabled && mb.gameObject.activeInHierarchy)
					Enable(mb);
				else if (!bActive && mb.m_bEnabled && !mb.gameObject.activeInHierarchy)
				{
					mb.m_bEnabled = false;
					Call(mb, "OnDisable");
				}
			}
			if (!bActive)
				s_Coroutines.RemoveAll(c => !c.m_Owner.gameObject.activeInHierarchy);
		}

		internal static void Enable(MonoBehaviour mb)
		{
			if (!mb.m_bAwake)
			{
				mb.m_bAwake = true;
				Call(mb, "Awake");
			}
			mb.m_bEnabled = true;
			Call(mb, "OnEnable");
		}

		/// <summary>Calls a script's message method, if it has one; an exception is logged as Unity does.</summary>
		internal static void Call(MonoBehaviour mb, string message)
		{
			MethodInfo method = mb.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try
			{
				method?.Invoke(mb, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { m_Owner = owner, m_Routine = routine, m_MethodName = methodName };
			s_Coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			bool bAlive = false;
			try
			{
				bAlive = c.m_Routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogError(e);
			}
			if (!bAlive)
			{
				s_Coroutines.Remove(c);
				return;
			}
			c.m_lFrame = s_lFrame;
			c.m_dResumeAt = s_dTime + (c.m_Routine.Current is WaitForSeconds w ? w.m_fSeconds : 0);
		}

		/// <summary>
		/// The renderer's stand-in: prints the active objects below the path (all roots when it is
		/// null) in sibling order, with their sprite, colour and text.
		/// </summary>
		public static void Show(string path, TextWriter writer)
		{
			Transform t = path == null ? null : Transform.FindPath(path);
			if (path != null && t == null)
				writer.WriteLine("not found: " + path);
			foreach (Transform root in path == null ? Transform.s_Roots.ToArray() : new[] { t })
				if (root != null && root.gameObject.activeInHierarchy)
					Show(root, "", writer);
		}

		static void Show(Transform t, string indent, TextWriter writer)
		{
			string line = indent + t.name;
			if (t.localPosition.x != 0 || t.localPosition.y != 0)
				line += "  pos=" + t.localPosition;
			foreach (Component c in t.gameObject.m_Components)
				line += c.Describe() == null ? "" : "  " + c.Describe();
			writer.WriteLine(line);
			foreach (Transform child in t.m_Children)
				if (child.gameObject.activeSelf)
					Show(child, indent + "  ", writer);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 one { get { return new Vector3(1, 1, 1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public override string ToString()
		{
			return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1); } }

		public override string ToString()
		{
			return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	/// <summary>Blank placeholder art: a sprite is its name.</summary>
	public class Sprite : Object
	{
	}

	public class Camera : Component
	{
		public float orthographicSize = 5f;

		internal override string Describe()
		{
			return "size=" + orthographicSize;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		/// <summary>The device's stand-in: logs the clip instead of playing it.</summary>
		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log("PlayOneShot " + clip.name);
		}
	}

	public class CanvasGroup : Component
	{
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1080;
		public static int height { get; private set; } = 1920;

		/// <summary>
		/// The size changes at once and the fullscreen flag is ignored, while in Unity the switch
		/// takes effect only after the current frame.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum SystemLanguage
	{
		ChineseSimplified, ChineseTraditional, English, French, German, Indonesian, Italian,
		Japanese, Korean, Portuguese, Russian, Spanish, Thai, Unknown
	}

	public static class Application
	{
		/// <summary>
		/// Index i of this table is cast straight to SystemLanguage, so both must keep the same
		/// order; these numbers are not Unity's enum values, which begin with Afrikaans.
		/// </summary>
		static readonly string[] s_Codes = { "zh", "zh_TW", "en", "fr", "de", "id", "it", "ja", "ko", "pt", "ru", "es", "th" };

		/// <summary>The device's language, read from the system locale (LANG, e.g. ko_KR.UTF-8).</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				// The language comes from LANG, not from device settings. For example,
				// "ko_KR.UTF-8" trims to "ko_KR", which misses, then "ko" hits index 8, Korean;
				// "zh_HK" is read as "zh_TW", and a code not in the table gives Unknown.
				string locale = (Environment.GetEnvironmentVariable("LANG") ?? "").Split('.')[0].Replace("zh_HK", "zh_TW");
				int index = Array.IndexOf(s_Codes, locale);
				if (index < 0)
					index = Array.IndexOf(s_Codes, locale.Split('_')[0]);
				return index < 0 ? SystemLanguage.Unknown : (SystemLanguage)index;
			}
		}

		public static string persistentDataPath
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity3d"); }
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	public static class Mathf
	{
		public static int Abs(int value)
		{
			return Math.Abs(value);
		}
	}

	/// <summary>Keeps its values for the run.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> s_Values = new Dictionary<string, object>();

		public static void SetInt(string key, int value) { s_Values[key] = value; }
		public static int GetInt(string key, int defaultValue = 0) { return s_Values.TryGetValue(key, out object v) ? (int)v : defaultValue; }
		public static void SetString(string key, string value) { s_Values[key] = value; }
		public static string GetString(string key, string defaultValue = "") { return s_Values.TryGetValue(key, out object v) ? (string)v : defaultValue; }
		public static void DeleteAll() { s_Values.Clear(); }
	}

	/// <summary>
	/// The device's stand-in for Java objects: each call is logged with its arguments and nothing is
	/// sent; a call that returns a value returns a new object (or, for a string, the member's name).
	/// </summary>
	public class AndroidJavaObject : IDisposable
	{
		protected string m_Name;

		protected AndroidJavaObject(string name, bool bLog, object[] args)
		{
			m_Name = name;
			if (bLog)
				Debug.Log("Android: new " + name + "(" + string.Join(", ", args) + ")");
		}

		public AndroidJavaObject(string className, params object[] args) : this(className, true, args)
		{
		}

		/// <summary>
		/// Does nothing here, whereas in Unity it releases the Java reference.
		/// </summary>
		public void Dispose()
		{
		}

		public void Call(string methodName, params object[] args)
		{
			Call<object>(methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return Log<T>(methodName + "(" + string.Join(", ", args) + ")");
		}

		public T GetStatic<T>(string fieldName)
		{
			return Log<T>(fieldName);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return Call<T>(methodName, args);
		}

		T Log<T>(string member)
		{
			Debug.Log("Android: " + m_Name + "." + member);
			if (typeof(T) == typeof(string))
				return (T)(object)member;
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(m_Name + "." + member, false, null) : default;
		}

		public override string ToString()
		{
			return m_Name;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, false, null)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal Type m_Type;

		public RequireComponent(Type type)
		{
			m_Type = type;
		}
	}
}
