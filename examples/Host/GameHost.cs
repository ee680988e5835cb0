// The engine's part for the game: loads its scenes, runs frames and takes typed commands, one a line.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class GameHost
{
	/// <summary>
	/// Printed by the help command and added to the unknown-command error; each part shows the word
	/// count and argument order that Run checks.
	/// </summary>
	public const string Help = "commands: frames N | click [Object.]Method [value] | key Escape | trigger Object Other | leave Object Other"
		+ " | set Object Component.member value | tilt x y | touch x0 y0 dx0 dy0 x1 y1 dx1 dy1 | show [Object] | prefs | quit";

	/// <summary>
	/// Numbers are parsed and printed with the invariant culture, so "0.5" reads with a dot
	/// whatever the machine's locale.
	/// </summary>
	static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

	/// <summary>
	/// Read from the engine on every access; Frames and the input loop in Program stop once it is
	/// true.
	/// </summary>
	public bool Quit { get { return Engine.QuitRequested; } }

	/// <summary>A fresh start at scene 0, as Unity starts the game.</summary>
	public void Boot()
	{
		// Order matters: the engine is reset first, then the static Pages set is cleared so that
		// pages from an earlier boot no longer count, then scenes are registered so that scene 0
		// exists before it is loaded.
		Engine.Reset();
		Scenes.Pages.Clear();
		Scenes.Register();
		Engine.LoadScene(0);
		Console.WriteLine("scene 0 StartScene");
	}

	/// <summary>The object of that name, an active one first; with tags too when asked.</summary>
	public static GameObject Find(string name, bool byTag = false)
	{
		// Names match exactly, case included; tags count only when byTag is set. OrderBy is
		// stable, so of two objects named Car01, an inactive one listed first and an active one
		// second, the active one wins. Gives null when nothing matches.
		return Engine.Objects.Where(o => o.name == name || (byTag && o.tag == name)).OrderBy(o => o.activeInHierarchy ? 0 : 1).FirstOrDefault();
	}

	public void Execute(string line)
	{
		// Splits on spaces only and drops empty entries, so "frames   3" gives two words.
		var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines starting with # do nothing, so command scripts can hold comments.
		if (word.Length == 0 || word[0].StartsWith("#"))
			return;
		// Only HostError is caught and printed; any other exception leaves Execute.
		try
		{
			Run(word);
		}
		catch (HostError e)
		{
			Console.WriteLine("error: " + e.Message);
		}
	}

	/// <summary>
	/// Marks a bad command or argument: Execute prints its message as one line and the host goes
	/// on.
	/// </summary>
	class HostError : Exception
	{
		public HostError(string message) : base(message) { }
	}

	static float Number(string text)
	{
		// NumberStyles.Float takes a sign, a decimal point and an exponent, so "1e3" gives 1000.
		if (!float.TryParse(text, NumberStyles.Float, Invariant, out float value))
			throw new HostError("not a number: " + text);
		return value;
	}

	static Vector3 Vector(string text)
	{
		// "1,2,3" gives (1, 2, 3); "1,2" fails the count, and a part that is not a number fails in
		// Number first.
		var n = text.Split(',').Select(Number).ToArray();
		if (n.Length != 3)
			throw new HostError("not x,y,z: " + text);
		return new Vector3(n[0], n[1], n[2]);
	}

	/// <summary>A typed value for a member or parameter of type t; one that does not fit is a host error.</summary>
	static object Parse(Type t, string value)
	{
		try
		{
			// Types are tried in order: bool, string, enum, Vector3, then any other type through a
			// float and Convert.ChangeType. An int target given "2.7" becomes 3, since Convert
			// rounds to nearest. A HostError from Number or Vector is not a SystemException, so it
			// passes the catch with its own message.
			return t == typeof(bool) ? bool.Parse(value) : t == typeof(string) ? value : t.IsEnum ? Enum.Parse(t, value)
				: t == typeof(Vector3) ? Vector(value) : Convert.ChangeType(Number(value), t, Invariant);
		}
		catch (SystemException)
		{
			// Covers format, cast and overflow failures, such as a Color member or a bad enum
			// name.
			throw new HostError("not a " + t.Name + ": " + value);
		}
	}

	/// <summary>
	/// The count includes the command word itself.
	/// </summary>
	static void Need(string[] word, int count, string usage)
	{
		if (word.Length != count)
			throw new HostError("usage: " + usage);
	}

	static GameObject Object(string name, bool byTag = false)
	{
		return Find(name, byTag) ?? throw new HostError("no object " + name);
	}

	void Run(string[] word)
	{
		switch (word[0])
		{
			case "frames":
				Need(word, 2, "frames N");
				// A negative or non-numeric count is rejected; 0 is accepted and runs no frame.
				if (!int.TryParse(word[1], out int frames) || frames < 0)
					throw new HostError("not a frame count: " + word[1]);
				Frames(frames);
				break;
			case "click":
				// A missing value reaches Click as null, which then means "use the parameters'
				// defaults".
				if (word.Length < 2 || word.Length > 3)
					throw new HostError("usage: click [Object.]Method [value]");
				Click(word[1], word.Length == 3 ? word[2] : null);
				break;
			case "key":
				Need(word, 2, "key Escape");
				// Any KeyCode name except None is accepted; names are matched with case.
				if (!Enum.TryParse(word[1], out KeyCode key) || key == KeyCode.None)
					throw new HostError("no key " + word[1]);
				Input.PressKey(key);
				break;
			case "trigger":
			case "leave":
				Need(word, 3, word[0] + " Object Other");
				// The same three-word form serves both messages: trigger sends OnTriggerEnter and
				// leave sends OnTriggerExit.
				Trigger(word[0] == "trigger" ? "OnTriggerEnter" : "OnTriggerExit", word[1], word[2]);
				break;
			case "set":
				Need(word, 4, "set Object Component.member value");
				Set(word[1], word[2], word[3]);
				break;
			case "tilt":
				Need(word, 3, "tilt x y");
				Input.acceleration = new Vector3(Number(word[1]), Number(word[2]), 0);
				break;
			case "touch":
				Need(word, 9, "touch x0 y0 dx0 dy0 x1 y1 dx1 dy1");
				// The eight numbers after the word are, for each of two touches, its position and
				// then its delta.
				var n = word.Skip(1).Select(Number).ToArray();
				Input.SetTouches(new Touch { position = new Vector2(n[0], n[1]), deltaPosition = new Vector2(n[2], n[3]) },
					new Touch { position = new Vector2(n[4], n[5]), deltaPosition = new Vector2(n[6], n[7]) });
				break;
			case "show":
				// Exactly one name shows that object; any other count shows the scene summary.
				if (word.Length == 2)
					ShowObject(Object(word[1]));
				else
					Show();
				break;
			case "prefs":
				foreach (var p in PlayerPrefs.All)
					Console.WriteLine(p.Key + " = " + Convert.ToString(p.Value, Invariant));
				break;
			case "quit":
				Application.Quit();
				break;
			case "help":
				Console.WriteLine(Help);
				break;
			default:
				// Command words are matched with case.
				throw new HostError("unknown command " + word[0] + "; " + Help);
		}
	}

	public void Frames(int count)
	{
		// Quit is checked before each frame, so a frame that requests quitting is the last one
		// run.
		for (int i = 0; i < count && !Quit; i++)
		{
			// The scene index is kept so that a change during the frame can be reported.
			int scene = Application.loadedLevel;
			Engine.Frame();
			if (Application.loadedLevel != scene || Engine.QuitRequested)
				Console.WriteLine(Quit ? "quit" : "scene " + Application.loadedLevel + " " + Application.loadedLevelName);
		}
	}

	static bool Clickable(Component c)
	{
		// An object must be active, and a Behaviour must also be enabled; components whose type
		// comes from the engine's assembly never count, so only game scripts are clicked.
		return c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled) && c.GetType().Assembly != typeof(GameObject).Assembly;
	}

	static void Click(string target, string value)
	{
		// The last dot splits the target, so "A.B.Open" looks for Open on object "A.B"; with no
		// dot, dot is -1 and every object is searched.
		int dot = target.LastIndexOf('.');
		string method = target.Substring(dot + 1);
		var owners = (dot < 0 ? Engine.Objects : new[] { Object(target.Substring(0, dot)) })
			.SelectMany(o => o.GetComponents()).Where(Clickable)
			.Select(c => (c, m: c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance)))
			.Where(p => p.m != null && p.m.DeclaringType.Assembly != typeof(GameObject).Assembly).ToList();
		if (owners.Count == 0)
			throw new HostError("no active " + target + " to click");
		// With no object named, two scripts with the same method give this error, and "click
		// Object.Method" then picks one.
		if (owners.Count > 1)
			throw new HostError("several have " + method + ": " + string.Join(", ", owners.Select(p => p.c.gameObject.name)) + "; click Object." + method);
		var (component, m) = owners[0];
		var parameters = m.GetParameters();
		// With no value, every parameter needs a default or the click fails; with a value, that
		// one text is parsed for every parameter, so a method taking two ints given "3" gets 3
		// twice, and a method with none ignores it.
		object[] args = parameters.Select(p => value == null ? (p.HasDefaultValue ? p.DefaultValue : throw new HostError(method + " takes a value"))
			: Parse(p.ParameterType, value)).ToArray();
		try
		{
			m.Invoke(component, args);
		}
		catch (TargetInvocationException e)
		{
			// An exception thrown inside the clicked method arrives wrapped; its inner exception
			// goes to Engine.Report.
			Engine.Report(e.InnerException);
		}
	}

	static void Trigger(string message, string name, string otherName)
	{
		// Only the other object may be found by tag, so "trigger StartLine Player" picks an active
		// object tagged Player.
		var trigger = Object(name);
		var other = Object(otherName, true);
		if (!trigger.activeInHierarchy || !other.activeInHierarchy)
			throw new HostError((trigger.activeInHierarchy ? otherName : name) + " is not active");
		var collider = other.GetComponent<Collider>() ?? throw new HostError(otherName + " has no collider");
		// The message goes to every component of the trigger object, with the other's collider as
		// its argument.
		foreach (var c in trigger.GetComponents())
			Engine.Send(c, message, collider);
	}

	static void Set(string name, string member, string value)
	{
		var o = Object(name);
		// The first dot splits type from member: "UILabel.text" gives type UILabel and member
		// text.
		int dot = member.IndexOf('.');
		if (dot < 0)
			throw new HostError("usage: set Object Component.member value");
		string type = member.Substring(0, dot), field = member.Substring(dot + 1);
		// The component's type name is matched ignoring case, and the first match is used.
		var c = o.GetComponents().FirstOrDefault(x => x.GetType().Name.Equals(type, StringComparison.OrdinalIgnoreCase))
			?? throw new HostError(name + " has no " + type);
		var f = c.GetType().GetField(field);
		var p = c.GetType().GetProperty(field);
		// A public field wins over a property of the same name; a property counts only when it has
		// a setter.
		Type t = f?.FieldType ?? (p != null && p.CanWrite ? p.PropertyType : null) ?? throw new HostError(type + " has no settable " + field);
		object v = Parse(t, value);
		if (f != null)
			f.SetValue(c, v);
		else
			p.SetValue(c, v);
	}

	static string Text(object v)
	{
		// Lists other than strings show their count, as "[3]"; a live material shows its name and
		// texture offset; other engine objects show their name, or "null" when the engine's bool
		// test fails; a null value prints as an empty string.
		return v is IList list && !(v is string) ? "[" + list.Count + "]" : v is Material m && m ? m.name + " offset " + m.mainTextureOffset
			: v is UnityEngine.Object o ? (o ? o.name : "null") : Convert.ToString(v, Invariant);
	}

	static void Show()
	{
		var live = Engine.Objects.Where(o => o.activeInHierarchy).ToList();
		Console.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName + ", time scale " + Text(Time.timeScale)
			+ ", volume " + Text(AudioListener.volume) + ", quality " + QualitySettings.GetQualityLevel());
		// Pages are listed only when Scenes.Visible holds for them, so faded or slid-away panels
		// stay out.
		Console.WriteLine("panels: " + string.Join(", ", live.Where(o => Scenes.Pages.Contains(o) && Scenes.Visible(o)).Select(o => o.name)));
		foreach (var label in live.Select(o => o.GetComponent<UILabel>()).Where(l => l != null && l.enabled && l.text != "" && Scenes.Visible(l.gameObject)))
			Console.WriteLine("label " + label.name + ": \"" + label.text + "\" " + label.color);
		// Sprites that are pages themselves are left out, since Hidden gives pages without a
		// widget a UISprite.
		Console.WriteLine("fills: " + string.Join(", ", live.Select(o => o.GetComponent<UISprite>())
			.Where(s => s != null && s.enabled && !Scenes.Pages.Contains(s.gameObject) && Scenes.Visible(s.gameObject)).Select(s => s.name + " " + Text(s.fillAmount))));
		Console.WriteLine("sounds: " + string.Join(", ", live.Where(o => o.GetComponents().OfType<AudioSource>().Any(a => a.isPlaying)).Select(o => o.name)));
		Console.WriteLine("cameras: " + string.Join(", ", live.Where(o => o.GetComponent<Camera>() is Camera c && c.enabled).Select(o => o.name)));
	}

	static void ShowObject(GameObject o)
	{
		// Inactive objects can also be shown; they are marked as such.
		Console.WriteLine(o.name + (o.activeInHierarchy ? "" : " (inactive)") + " tag " + o.tag + " at " + o.transform.position + " turned " + o.transform.eulerAngles
			+ " scale " + o.transform.localScale);
		// The Transform is skipped, as its position, angles and scale are already printed above.
		foreach (var c in o.GetComponents().Where(c => !(c is Transform)))
		{
			// Public fields other than name are listed, then readable, non-indexed properties
			// declared outside the engine's assembly, with enabled added.
			var values = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.Name != "name")
				.Select(f => f.Name + " " + Text(f.GetValue(c)))
				.Concat(c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
					.Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && (p.Name == "enabled" || p.DeclaringType.Assembly != typeof(GameObject).Assembly))
					.Select(p => p.Name + " " + Text(p.GetValue(c))));
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", values));
		}
	}
}
