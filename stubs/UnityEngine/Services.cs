// Stand-in for the Unity engine (not Unity itself): time, input, application, saved preferences, audio, cameras,
// colliders, renderers, the 2D wheel joint and UI text, as far as the game's scripts and the host use them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float fixedDeltaTime = 0.02f;
		public static float time { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27,
	}

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	/// <summary>Set by the host: a pressed key or touches count for the next frame only.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		static Touch[] pendingTouches = new Touch[0], touches = new Touch[0];
		public static Vector3 acceleration;

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		public static void PressKey(KeyCode key) { pressed.Add(key); }
		public static void SetTouches(params Touch[] next) { pendingTouches = next; }

		internal static void BeginFrame()
		{
			down.UnionWith(pressed);
			pressed.Clear();
			touches = pendingTouches;
			pendingTouches = new Touch[0];
		}

		internal static void EndFrame()
		{
			down.Clear();
			touches = new Touch[0];
		}

		internal static void Clear()
		{
			pressed.Clear();
			EndFrame();
			pendingTouches = new Touch[0];
			acceleration = Vector3.zero;
		}
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static int loadedLevel { get; internal set; } = -1;
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) { Engine.pendingLoad = index; }
		public static void LoadLevel(string name) { Engine.pendingLoad = name; }
		public static void Quit() { Engine.QuitRequested = true; }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
	}

	/// <summary>Kept in the file that FilePath names, when it names one; in memory otherwise.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string path;

		public static string FilePath
		{
			get { return path; }
			set
			{
				path = value;
				values.Clear();
				if (path == null || !File.Exists(path))
					return;
				foreach (var line in File.ReadAllLines(path))
				{
					var part = line.Split('\t');
					if (part.Length < 3)
						continue;
					values[part[0]] = part[1] == "int" ? int.Parse(part[2], CultureInfo.InvariantCulture)
						: part[1] == "float" ? float.Parse(part[2], CultureInfo.InvariantCulture) : (object)part[2];
				}
			}
		}

		public static IEnumerable<KeyValuePair<string, object>> All { get { return values.OrderBy(p => p.Key, StringComparer.Ordinal); } }

		public static int GetInt(string key) { return values.TryGetValue(key, out var v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return values.TryGetValue(key, out var v) && v is float f ? f : 0f; }
		public static string GetString(string key) { return values.TryGetValue(key, out var v) && v is string s ? s : ""; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }

		public static void DeleteAll()
		{
			values.Clear();
			Save();
		}

		static void Set(string key, object value)
		{
			values[key] = value;
			Save();
		}

		static void Save()
		{
			if (path == null)
				return;
			File.WriteAllLines(path, All.Select(p => p.Key + "\t" + (p.Value is int ? "int" : p.Value is float ? "float" : "string") + "\t"
				+ Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}
	}

	public static class QualitySettings
	{
		static int level;

		public static void SetQualityLevel(int index) { level = index; }
		public static int GetQualityLevel() { return level; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>Every clip is a blank one-second placeholder, so a source plays for one second of real time.</summary>
	public class AudioSource : Behaviour
	{
		float startedAt = float.NegativeInfinity;

		public void Play() { startedAt = Time.realtimeSinceStartup; }
		public bool isPlaying { get { return Time.realtimeSinceStartup - startedAt < 1f; } }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
	}

	public class Collider : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset;

		public Material(string name) { this.name = name; }
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Rigidbody2D : Component
	{
	}

	public struct JointMotor2D
	{
		public float motorSpeed;
		public float maxMotorTorque;
	}

	/// <summary>Its motor turns the connected body about z by motorSpeed degrees a second in each fixed step.</summary>
	public class WheelJoint2D : Behaviour
	{
		public Rigidbody2D connectedBody;
		public JointMotor2D motor { get; set; }

		void FixedUpdate()
		{
			if (!connectedBody)
				return;
			Vector3 angles = connectedBody.transform.localEulerAngles;
			angles.z += motor.motorSpeed * Time.deltaTime;
			connectedBody.transform.localEulerAngles = angles;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}
