// Stand-in for the Unity engine: the immediate-mode GUI. Each call adds what it drew to the
// frame's list, which is the screen; textures, skins and styles are blank.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin;

		// host: what the GUI drew in the last frame, in GUI units
		public static readonly List<(string kind, Rect rect, string text)> drawn = new List<(string, Rect, string)>();
		static bool clickTaken;

		internal static void BeginFrame()
		{
			drawn.Clear();
			clickTaken = false;
		}

		public static void Box(Rect position, string text) => drawn.Add(("Box", position, text));
		public static void Box(Rect position, string text, GUIStyle style) => Box(position, text);
		public static void Label(Rect position, string text) => drawn.Add(("Label", position, text));
		public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) => drawn.Add(("DrawTexture", position, ""));

		// True in the frame mouse button 0 goes down inside it.
		public static bool Button(Rect position, string text) => Press("Button", position, text, Input.GetMouseButtonDown(0));

		// True in every frame mouse button 0 is held inside it.
		public static bool RepeatButton(Rect position, string text) => Press("RepeatButton", position, text, Input.GetMouseButton(0));

		// The mouse is taken into GUI space (y down from the top) through the inverse of the matrix.
		// The first button that holds it takes the click, so none drawn later over it is pressed too.
		static bool Press(string kind, Rect position, string text, bool mouse)
		{
			drawn.Add((kind, position, text));
			var point = matrix.inverse.MultiplyPoint3x4(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0));
			if (!mouse || clickTaken || !position.Contains(point)) return false;
			return clickTaken = true;
		}
	}

	public class GUISkin { }

	public class GUIStyle { }

	public class Texture2D { }

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
}
