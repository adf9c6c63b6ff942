// Stand-in for Unity's immediate GUI, screen, input and frame time. The host sets the input and
// deltaTime for each frame; GUI records each control of the frame instead of drawing it.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 720;
		public static int height = 1280;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Input
	{
		public static bool anyKey;
		public static bool mouseDown;
		// Pixels from the bottom left of the screen.
		public static Vector3 mousePosition;

		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouseDown;
		}
	}

	public enum EventType
	{
		Repaint
	}

	// The GUI event of an OnGUI call. The host calls OnGUI once a frame, as its repaint.
	public class Event
	{
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public class GUIControl
	{
		public string kind;
		public Rect rect;
		public string text;
		public string style;
	}

	public static class GUI
	{
		public static List<GUIControl> controls = new List<GUIControl>();
		// A press is used by the first button under it, so no later button of the frame fires.
		public static bool used;

		public static void NewFrame()
		{
			controls = new List<GUIControl>();
			used = false;
		}

		static void Record(string kind, Rect position, string text, string style)
		{
			controls.Add(new GUIControl { kind = kind, rect = position, text = text, style = style });
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Record("Button", position, text, style == null ? "" : style.name);
			if (used || !Input.mouseDown)
				return false;
			if (!position.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y))
				return false;
			used = true;
			return true;
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Record("Label", position, text, style == null ? "" : style.name);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Record("Texture", position, "", image == null ? "" : image.name);
		}
	}
}
