// Stand-ins for Unity's immediate GUI and input. The host sets this frame's input in Engine:
// the back key (Escape), a touch (mouse button 0 going down), the OnGUI button pressed and the
// text typed. GUI.shown keeps what OnGUI drew this frame, for the host's screen.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public enum TextAnchor { MiddleCenter }

	public static class Input
	{
		public static bool GetKeyUp(KeyCode key) { return key == KeyCode.Escape && Engine.back; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.touch; }
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), focused = new GUIStyleState(), active = new GUIStyleState(), hover = new GUIStyleState();
		public TextAnchor alignment;
		public bool wordWrap;
	}

	public class GUISettings
	{
		public Color cursorColor;
	}

	public class GUISkin : Object
	{
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
		public GUISettings settings = new GUISettings();

		public GUIStyle GetStyle(string styleName)
		{
			if (!styles.ContainsKey(styleName)) styles[styleName] = new GUIStyle();
			return styles[styleName];
		}
	}

	public static class GUI
	{
		public static readonly List<string> shown = new List<string>();
		public static GUISkin skin = new GUISkin();
		public static Matrix4x4 matrix;

		public static void Label(Rect position, string text, GUIStyle style) { shown.Add(text); }

		// True for the caption the host pressed this frame.
		public static bool Button(Rect position, string text)
		{
			shown.Add("[" + text + "]");
			return text == Engine.press;
		}

		// What the host typed this frame, cut to maxLength, else the text it was given.
		public static string TextField(Rect position, string text, int maxLength)
		{
			if (Engine.typed != null) text = Engine.typed.Length > maxLength ? Engine.typed.Substring(0, maxLength) : Engine.typed;
			shown.Add("[" + text + "_]");
			return text;
		}
	}
}
