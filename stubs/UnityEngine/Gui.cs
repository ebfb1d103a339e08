// Stand-in for Unity's immediate-mode GUI (UnityEngine: GUI, GUISkin, GUIStyle), during OnGUI: windows
// call their function, buttons see this frame's click, text fields take the typed characters when focused.
// Drawing shows nothing: the renderer isn't rebuilt.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		private readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
		public GUIStyle textField = new GUIStyle();

		public GUIStyle GetStyle(string styleName)
		{
			if (!styles.ContainsKey(styleName)) styles[styleName] = new GUIStyle();
			return styles[styleName];
		}
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		internal static string focused = string.Empty;
		internal static Vector2 windowOffset;
		private static string nextName;

		public static GUISkin skin { get; set; } = new GUISkin();
		public static Color color { get; set; }

		// GUI points run down from the top of the screen; the mouse's run up from the bottom.
		private static bool Clicked(Rect position)
		{
			if (!Host.click) return false;
			var p = new Vector2(Host.mouse.Value.x - windowOffset.x, Screen.height - Host.mouse.Value.y - windowOffset.y);
			return position.Contains(p);
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
		{
			Vector2 outer = windowOffset;
			windowOffset = new Vector2(outer.x + clientRect.x, outer.y + clientRect.y);
			func(id);
			windowOffset = outer;
			return clientRect;
		}

		public static bool Button(Rect position, string text, GUIStyle style) { return Clicked(position); }

		public static void DrawTexture(Rect position, Texture image) { }

		public static void SetNextControlName(string name) { nextName = name; }
		public static void FocusControl(string name) { focused = name; }
		public static string GetNameOfFocusedControl() { return focused; }

		// A click in the field focuses it; the focused field takes this frame's typed characters.
		public static string TextField(Rect position, string text, int maxLength)
		{
			string name = nextName ?? string.Empty;
			nextName = null;
			if (Clicked(position)) focused = name;
			if (name != string.Empty && name == focused) text += Input.inputString;
			return text.Length > maxLength ? text.Substring(0, maxLength) : text;
		}
	}
}
