// Stand-in for the Unity engine API: a plain version of the members the scripts call, plus what a
// host needs to play the engine's part (AddComponent, SendMessage, settable input, screen,
// platform and preferences). It is not Unity: no renderer and no physics beyond what is written
// here; the ground is the plane y = 0.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Unity's operator also yields false for a destroyed object; this stub only tests for
		/// null.
		/// </summary>
		public static implicit operator bool(Object o) { return o is not null; }

		// Clones a game object by name and places it: the copy stands in the scene, found by
		// GameObject.Find.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Unlike Unity's Instantiate, this copies none of the original's components, only its
			// name with "(Clone)" and the given placement.
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
	}

	public class GameObject : Object
	{
		private static readonly List<GameObject> scene = new List<GameObject>();
		private readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return scene.FirstOrDefault(g => g.active && g.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// Unity runs Awake and OnEnable when a script is added; this stub calls neither.
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		public Component[] GetComponentsInChildren(Type type)
		{
			// Inactive children are included here, which Unity's overload without includeInactive
			// skips.
			IEnumerable<Component> found = components.Where(type.IsInstanceOfType);
			foreach (Transform child in transform)
				found = found.Concat(child.gameObject.GetComponentsInChildren(type));
			return found.ToArray();
		}

		// Calls the named method, public or not, on each enabled script of an active object, as
		// the engine calls Start, Update and the collision and trigger methods.
		public void SendMessage(string methodName, object value = null)
		{
			// Unity's SendMessage also calls disabled scripts and reports an error when no script
			// has the method. This stub skips disabled scripts and ignores a missing receiver.
			if (!active) return;
			foreach (Component c in components.ToArray())
			{
				if (c is Behaviour b && !b.enabled) continue;
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	// Position and rotation are in world space; the parent only orders the hierarchy.
	public class Transform : Component, IEnumerable
	{
		private readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 up { get { return rotation * Vector3.up; } }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public IEnumerator GetEnumerator() { return children.GetEnumerator(); }
		public Vector3 TransformPoint(Vector3 point) { return position + rotation * point; }
		public void Translate(Vector3 translation) { position = position + rotation * translation; }
	}

	public class Collider : Component { }

	public class WheelCollider : Collider
	{
		public Vector3 center;
		public float radius;
		public float suspensionDistance;
		public float steerAngle;
		public float brakeTorque;
		// What the physics engine would compute, set by the host.
		public float rpm;
		public float sidewaysSlip;

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = new WheelHit();
			RaycastHit ground;
			if (!Physics.Raycast(transform.TransformPoint(center), -transform.up, out ground, suspensionDistance + radius)) return false;
			hit.point = ground.point;
			hit.sidewaysSlip = sidewaysSlip;
			return true;
		}
	}

	public class Rigidbody : Component { }

	public enum ConfigurableJointMotion { Locked, Limited, Free }

	public class ConfigurableJoint : Component
	{
		public Rigidbody connectedBody;
		public ConfigurableJointMotion zMotion = ConfigurableJointMotion.Free;
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Collision(Collider collider) { this.collider = collider; }
	}

	public class GUIElement : Behaviour
	{
		public Rect pixelInset;

		// The element's screen rect is its transform's position, in screen fractions, plus the
		// pixel inset.
		public bool HitTest(Vector3 screenPosition)
		{
			float x = transform.position.x * Screen.width + pixelInset.x;
			float y = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= x && screenPosition.x < x + pixelInset.width
				&& screenPosition.y >= y && screenPosition.y < y + pixelInset.height;
		}
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color;
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		internal N.Vector3 Num { get { return new N.Vector3(x, y, z); } }
		internal static Vector3 From(N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return From(a.Num + b.Num); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return From(a.Num - b.Num); }
		public static Vector3 operator -(Vector3 a) { return From(-a.Num); }
		public static Vector3 operator *(Vector3 a, float d) { return From(a.Num * d); }
		public static Vector3 operator /(Vector3 a, float d) { return From(a.Num / d); }
		public static float Distance(Vector3 a, Vector3 b) { return N.Vector3.Distance(a.Num, b.Num); }
		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion
	{
		internal N.Quaternion q;
		private Quaternion(N.Quaternion q) { this.q = q; }
		public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		// Degrees; rotates about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			const float rad = MathF.PI / 180f;
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * rad, x * rad, z * rad));
		}

		// The rotation whose forward (z) axis looks along forward, with y kept up.
		public static Quaternion LookRotation(Vector3 forward)
		{
			N.Vector3 f = N.Vector3.Normalize(forward.Num);
			N.Vector3 r = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, f));
			N.Vector3 u = N.Vector3.Cross(f, r);
			N.Matrix4x4 m = new N.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1);
			return new Quaternion(N.Quaternion.CreateFromRotationMatrix(m));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return new Quaternion(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0f, 1f)));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(a.q * b.q); }
		public static Vector3 operator *(Quaternion a, Vector3 v) { return Vector3.From(N.Vector3.Transform(v.Num, a.q)); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public override string ToString() { return string.Format("RGBA({0:F1}, {1:F1}, {2:F1}, {3:F2})", r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString() { return string.Format("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height); }
	}

	public struct RaycastHit { public Vector3 point; }
	public struct WheelHit { public Vector3 point; public float sidewaysSlip; }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch { public Vector2 position; public TouchPhase phase; }
	public enum KeyCode { S, W }
	public enum RuntimePlatform { WindowsPlayer, LinuxPlayer, IPhonePlayer, Android }

	public static class Screen
	{
		public static int width;
		public static int height;
	}

	public static class Time
	{
		/// <summary>
		/// In Unity this is the measured duration of the last frame; here it stays 0.02 unless a
		/// host sets it.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
	}

	// Set by the host for each frame: the touches, the mouse and the keys held.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static readonly HashSet<int> mouseButtonsHeld = new HashSet<int>();
		public static readonly HashSet<int> mouseButtonsDown = new HashSet<int>();
		public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
		public static int touchCount { get { return touches.Length; } }
		public static bool GetMouseButton(int button) { return mouseButtonsHeld.Contains(button); }
		public static bool GetMouseButtonDown(int button) { return mouseButtonsDown.Contains(button); }
		public static bool GetKey(KeyCode key) { return keysHeld.Contains(key); }
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			// Only the name is recorded and the current objects all stay, whereas Unity replaces
			// the scene with the loaded one.
			loadedLevelName = name;
			Debug.Log("LoadLevel " + name);
		}
	}

	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, string> prefs = new Dictionary<string, string>();
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return prefs.TryGetValue(key, out string v) ? v : defaultValue; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	// Loads a texture from a Resources folder beside the running program.
	public static class Resources
	{
		public static Object Load(string path)
		{
			return File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D { name = path } : null;
		}
	}

	public static class Physics
	{
		// Casts against the ground plane y = 0.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			Vector3 d = Vector3.From(N.Vector3.Normalize(direction.Num));
			float t = d.y == 0 ? -1 : -origin.y / d.y;
			if (t < 0 || t > maxDistance) return false;
			hit.point = origin + d * t;
			return true;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawSphere(Vector3 center, float radius) { Console.WriteLine("Gizmos sphere " + center + " radius " + radius + " " + color); }
	}
}
