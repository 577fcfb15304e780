using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The host, in the engine's place: it loads a scene through Scenes.Build, runs the frames and
/// reads one command a line from standard input until the input ends or the game quits.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "Credits");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	// Sets the screen to 980x640 (GUI scale 1), loads the scene and runs its first frame.
	public static void Start(string scene)
	{
		Screen.width = 980;
		Screen.height = 640;
		Engine.quit = false;
		Engine.sceneBuilder = Scenes.Build;
		Engine.LoadScene(scene);
		Engine.Frame();
	}

	// Numbers are read and written with a dot, whatever the machine's culture.
	public static void Run(string line)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		try
		{
			switch (words[0])
			{
				case "key":
					// key NAMES [N]: the names may hold spaces and are joined by +; the + of [+] joins none
					bool counted = words.Length > 2 && int.TryParse(words[^1], out _);
					Hold(Regex.Split(string.Join(" ", words[1..(counted ? ^1 : ^0)]), @"(?<!\[)\+(?!\])"), counted ? int.Parse(words[^1]) : 1);
					break;
				case "click":
					if (words.Length > 2 && float.TryParse(words[1], out float x) && float.TryParse(words[2], out float y))
						Click(x, y, Count(words, 3));
					else if (Find(words[1]) is GameObject target)
						ClickOn(target, Count(words, 2));
					break;
				case "axis":
					Input.SetAxis(string.Join(" ", words[1..^1]), float.Parse(words[^1]));
					break;
				case "frames":
					Frames(int.Parse(words[1]));
					break;
				case "scene":
					Engine.LoadScene(words[1]);
					break;
				case "set":
				case "get":
					Field(words[0], words[1], words[2..]);
					break;
				case "show":
					Show();
					break;
				case "look":
					if (Find(words[1]) is GameObject seen) Look(seen);
					break;
				default:
					Console.WriteLine("unknown command: " + line);
					break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentOutOfRangeException)
		{
			Console.WriteLine("cannot read: " + line);
		}
	}

	static int Count(string[] words, int at) => words.Length > at ? int.Parse(words[at]) : 1;

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++) Engine.Frame();
	}

	// Holds the keys through the next frames, then lets go.
	static void Hold(string[] keys, int frames)
	{
		foreach (var key in keys) Input.SetKey(key.Trim(), true);
		Frames(frames);
		foreach (var key in keys) Input.SetKey(key.Trim(), false);
	}

	// x and y from the top left, as GUI rects are.
	static void Click(float x, float y, int frames)
	{
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		Hold(new[] { "mouse 0" }, frames);
	}

	// Clicks where the object's centre shows through Camera.main.
	static void ClickOn(GameObject target, int frames)
	{
		var point = Camera.main?.WorldToScreenPoint(target.transform.position);
		if (point == null || point.Value.z <= 0)
			Console.WriteLine(target.name + " is not in view");
		else
			Click(point.Value.x, Screen.height - point.Value.y, frames);
	}

	// An object by its name, or by a path of names down from the first object of the first name
	// ("JoanPrefab/Suunto").
	public static GameObject Find(string path)
	{
		var names = path.Split('/');
		var found = Engine.objects.FirstOrDefault(o => o.name == names[0])?.transform;
		foreach (var name in names.Skip(1)) found = found?.Find(name);
		if (found == null) Console.WriteLine("no object named " + path);
		return found?.gameObject;
	}

	// set Class.field VALUE or get Class.field: a public static field of a game class; a Vector3 or
	// Quaternion value is 3 or 4 numbers.
	static void Field(string command, string path, string[] value)
	{
		int dot = path.LastIndexOf('.');
		var field = dot < 0 ? null : typeof(Vault).Assembly.GetType(path[..dot])?.GetField(path[(dot + 1)..], BindingFlags.Public | BindingFlags.Static);
		if (field == null)
			Console.WriteLine("no field " + path);
		else if (command == "get")
			Console.WriteLine(field.GetValue(null));
		else if (field.FieldType == typeof(Vector3))
			field.SetValue(null, new Vector3(float.Parse(value[0]), float.Parse(value[1]), float.Parse(value[2])));
		else if (field.FieldType == typeof(Quaternion))
			field.SetValue(null, new Quaternion(float.Parse(value[0]), float.Parse(value[1]), float.Parse(value[2]), float.Parse(value[3])));
		else
			field.SetValue(null, Convert.ChangeType(string.Join(" ", value), field.FieldType));
	}

	// What the GUI drew in the last frame, and which cameras render.
	static void Show()
	{
		foreach (var (kind, rect, text) in GUI.drawn)
			Console.WriteLine($"{kind} {rect.x},{rect.y} {rect.width}x{rect.height} {text.Replace("\n", "\\n")}".TrimEnd());
		Console.WriteLine("cameras: " + Cameras());
	}

	// The cameras that render: enabled, on active objects.
	public static string Cameras() => string.Join(", ", Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Camera>()).Where(c => c.enabled).Select(c => c.name));

	static void Look(GameObject seen)
	{
		Console.WriteLine($"{seen.name} active={seen.activeSelf} position={seen.transform.position} euler={seen.transform.eulerAngles}");
		foreach (var component in seen.GetComponents<Component>().Where(c => !(c is Transform)))
		{
			string state = component switch
			{
				Camera c => $"enabled={c.enabled} fieldOfView={c.fieldOfView} near={c.nearClipPlane} far={c.farClipPlane}",
				Animator a => $"enabled={a.enabled} speed={a.speed} " + string.Join(" ", a.parameters.Select(p => p.Key + "=" + p.Value)),
				AudioSource s => $"enabled={s.enabled} playing={s.isPlaying}",
				Behaviour b => $"enabled={b.enabled}",
				Capsule c => $"height={c.height} center={c.center}",
				Rigidbody r => $"useGravity={r.useGravity} isKinematic={r.isKinematic}",
				_ => ""
			};
			Console.WriteLine($"  {component.GetType().Name} {state}");
		}
	}
}
