// A stand-in for the Unity engine's immediate-mode GUI: it keeps each control drawn in a frame as a line of
// text (the screen), and gives the frame's click to the first Button or Toolbar whose rect holds it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin;
		public static bool changed;
		public static Color color = Color.white;
		public static List<string> lines = new List<string>();
		internal static Vector2? click;
		static Vector2 windowCorner;

		public static bool Button(Rect position, string text) => Hit(Draw("Button", position, "'" + text + "'")) != null;

		// Drawn with the segment that this frame's click chose, as Unity's repaint after the click shows it.
		public static int Toolbar(Rect position, int selected, string[] texts)
		{
			Rect onScreen = OnScreen(position);
			Vector2? at = Hit(onScreen);
			if (at != null)
			{
				int clicked = (int)((at.Value.x - onScreen.x) * texts.Length / onScreen.width);
				changed |= clicked != selected;
				selected = clicked;
			}
			Draw("Toolbar", position, string.Join("|", texts.Select((text, i) => i == selected ? "[" + text + "]" : text)));
			return selected;
		}

		public static void Label(Rect position, string text) => Draw("Label", position, text);

		public static void DrawTexture(Rect position, Texture image) => Draw("Texture", position, image.name + (color.a < 1 ? " alpha " + color.a : ""));

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Draw("Window", clientRect, text);
			windowCorner = new Vector2(clientRect.x, clientRect.y);
			func(id);
			windowCorner = Vector2.zero;
			return clientRect;
		}

		static Rect OnScreen(Rect position) => new Rect(position.x + windowCorner.x, position.y + windowCorner.y, position.width, position.height);

		static Rect Draw(string kind, Rect position, string caption)
		{
			position = OnScreen(position);
			lines.Add(kind + " " + caption + " " + position);
			return position;
		}

		static Vector2? Hit(Rect position)
		{
			Vector2? at = click;
			if (at == null || !position.Contains(at.Value)) return null;
			click = null;
			return at;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

		public override string ToString() => $"({x}, {y}, {width}, {height})";
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
	}
}
