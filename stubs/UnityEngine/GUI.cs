// Stand-in for the Unity engine's immediate-mode GUI (UnityEngine): nothing is drawn, but buttons
// answer the frame's click and the buttons and labels are listed for the host.
namespace UnityEngine
{
	public enum EventType
	{
		MouseDown,
		Repaint,
		Used
	}

	public enum TextAnchor
	{
		MiddleCenter
	}

	/// <summary>
	/// The frame's input event: a mouse-down or a plain repaint.
	/// </summary>
	public class Event
	{
		public static Event current = new Event();

		public EventType type = EventType.Repaint;
		public Vector2 mousePosition;
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public Font font;
		public int fontSize;
		public TextAnchor alignment;
		public Vector2 contentOffset;

		public static GUIStyle none
		{
			get { return new GUIStyle(); }
		}
	}

	public class GUISkin : Object
	{
		public Font font;
		public GUIStyle label = new GUIStyle();
		public GUIStyle button = new GUIStyle();
		public GUIStyle textArea = new GUIStyle();
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		private static readonly GUISkin defaultSkin = new GUISkin();
		private static GUISkin _skin;

		public static int depth;

		/// <summary>
		/// Null falls back to the default skin.
		/// </summary>
		public static GUISkin skin
		{
			get { return _skin ? _skin : defaultSkin; }
			set { _skin = value; }
		}

		public static void DrawTexture(Rect position, Texture image)
		{
		}

		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords)
		{
		}

		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords, bool alphaBlend)
		{
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, text, skin.button);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Button(position, image ? image.name : "", style);
		}

		/// <summary>
		/// True for a mouse-down inside position, which then uses the event up.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Host.drawn.Add(new Control { kind = "button", rect = position, text = text });
			Event e = Event.current;
			if (e.type != EventType.MouseDown || !position.Contains(e.mousePosition))
			{
				return false;
			}
			e.type = EventType.Used;
			return true;
		}

		public static void Label(Rect position, string text)
		{
			Label(position, text, skin.label);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Host.drawn.Add(new Control { kind = "label", rect = position, text = text });
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			func(id);
			return clientRect;
		}
	}
}
