using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state and the game's fields are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a scene as the program does, with every static field of the game back at its first
/// value, and plays it through the program's typed lines.
/// </summary>
static class Game
{
	// Every static field of the game with the value it starts with.
	static readonly (FieldInfo field, object value)[] first = typeof(Vault).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();

	// fields: "Class.field VALUE" lines set before the scene loads
	public static void Start(string scene, params string[] fields)
	{
		foreach (var (field, value) in first) field.SetValue(null, value);
		Input.ResetInputAxes();
		Cursor.visible = true;
		foreach (var field in fields) Program.Run("set " + field);
		Program.Start(scene);
	}

	public static void Do(params string[] lines)
	{
		foreach (var line in lines) Program.Run(line);
	}

	public static GameObject Find(string path) => Program.Find(path);
	public static T Get<T>(string path) where T : Component => Find(path).GetComponent<T>();
	public static Transform At(string path) => Find(path).transform;
	public static bool Shows(string text) => GUI.drawn.Any(d => d.text == text);
}
