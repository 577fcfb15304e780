// Stand-in for the Unity engine: keys, axes and the mouse as the host feeds them, the cursor and
// the screen size.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { A, C, D, E, F, J, Q, S, W, Space, Escape, UpArrow, DownArrow, RightArrow, LeftShift, RightShift, KeypadPlus, Mouse0, Mouse1, Mouse2 }

	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), pressed = new HashSet<string>(), previous = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		// host: the mouse in pixels from the bottom left of the screen
		public static Vector3 mousePosition { get; set; }

		// host: holds a key down, or lets it go, by the engine's name for it ("left shift", "mouse 0")
		public static void SetKey(string name, bool down)
		{
			if (down && held.Add(name)) pressed.Add(name);
			if (!down) { held.Remove(name); pressed.Remove(name); }
		}

		// host: sets a named axis until it is set again
		public static void SetAxis(string name, float value) => axes[name] = value;

		public static void ResetInputAxes()
		{
			axes.Clear();
			held.Clear();
		}

		internal static void EndFrame()
		{
			pressed.Clear();
			previous.Clear();
			previous.UnionWith(held);
		}

		public static bool anyKey => held.Count > 0;
		public static bool GetKey(string name) => held.Contains(name);
		public static bool GetKeyDown(string name) => pressed.Contains(name);
		public static bool GetKeyUp(string name) => previous.Contains(name) && !held.Contains(name);
		public static bool GetKey(KeyCode key) => GetKey(Name(key));
		public static bool GetKeyDown(KeyCode key) => GetKeyDown(Name(key));
		public static bool GetKeyUp(KeyCode key) => GetKeyUp(Name(key));
		public static bool GetMouseButton(int button) => GetKey("mouse " + button);
		public static bool GetMouseButtonDown(int button) => GetKeyDown("mouse " + button);
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;

		static string Name(KeyCode key) => key switch
		{
			KeyCode.Space => "space",
			KeyCode.Escape => "escape",
			KeyCode.UpArrow => "up",
			KeyCode.DownArrow => "down",
			KeyCode.RightArrow => "right",
			KeyCode.LeftShift => "left shift",
			KeyCode.RightShift => "right shift",
			KeyCode.KeypadPlus => "[+]",
			KeyCode.Mouse0 => "mouse 0",
			KeyCode.Mouse1 => "mouse 1",
			KeyCode.Mouse2 => "mouse 2",
			_ => key.ToString().ToLowerInvariant()
		};
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	// host: sets the size in pixels
	public static class Screen
	{
		public static int width, height;
	}
}
