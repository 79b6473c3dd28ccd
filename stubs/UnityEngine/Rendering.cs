// Stand-in for the Unity engine: cameras with a perspective projection, GUI textures and texts laid
// out as Unity lays them out, plain holders for art, and the immediate-mode GUI, which records what
// each frame's OnGUI draws so the host can print it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width = 64, height = 64;
	}
	public class Texture2D : Texture
	{
		public Texture2D(string name) { this.name = name; }
	}
	public class RenderTexture : Texture { }
	public class Font : Object
	{
		public Font(string name) { this.name = name; }
	}
	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		/// <summary>
		/// The property name is ignored and the texture always becomes mainTexture, unlike Unity,
		/// which sets the named shader property.
		/// </summary>
		public void SetTexture(string propertyName, Texture texture) { mainTexture = texture; }
	}
	public class Renderer : Component
	{
		bool isEnabled = true;
		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
		public Material sharedMaterial = new Material();
		[NonSerialized] Material own;
		// Each renderer gets its own copy of the shared material the first time it is asked, as in Unity.
		public Material material
		{
			get
			{
				if (own == null) own = sharedMaterial = new Material { name = sharedMaterial.name, color = sharedMaterial.color, mainTexture = sharedMaterial.mainTexture };
				return own;
			}
			set { own = sharedMaterial = value; }
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float nearClipPlane = 0.3f;
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.Objects())
					if (g.tag == "MainCamera" && g.activeInHierarchy)
					{
						Camera c = g.camera;
						if (c != null && c.enabled) return c;
					}
				return null;
			}
		}
		public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); } }
		public float pixelWidth { get { return pixelRect.width; } }
		public float pixelHeight { get { return pixelRect.height; } }
		public float aspect { get { return pixelWidth / pixelHeight; } }
		float Focal { get { return 1f / (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			Rect p = pixelRect;
			float nx = l.x * Focal / aspect / l.z, ny = l.y * Focal / l.z;
			return new Vector3(p.x + (nx + 1) / 2 * p.width, p.y + (ny + 1) / 2 * p.height, l.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Rect p = pixelRect;
			float nx = (position.x - p.x) / p.width * 2 - 1, ny = (position.y - p.y) / p.height * 2 - 1, z = position.z;
			Vector3 l = new Vector3(nx * aspect / Focal * z, ny / Focal * z, z);
			return transform.position + transform.rotation * l;
		}
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			return new Ray(near, near - transform.position);
		}
	}

	public class GUIElement : Behaviour
	{
		public bool HitTest(Vector3 screenPosition, Camera camera) { return GetScreenRect(camera).Contains(screenPosition); }
		/// <summary>
		/// GUIText does not override this, so its rect is always empty and HitTest on it is always
		/// false. Unity measures the text.
		/// </summary>
		public virtual Rect GetScreenRect(Camera camera) { return new Rect(0, 0, 0, 0); }
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public override Rect GetScreenRect(Camera camera)
		{
			Rect screen = camera != null ? camera.pixelRect : new Rect(0, 0, Screen.width, Screen.height);
			Vector3 pos = transform.position, scale = transform.lossyScale;
			float w = screen.width * scale.x, h = screen.height * scale.y;
			float x = screen.x + screen.width * pos.x - w * 0.5f + pixelInset.x;
			float y = screen.y + screen.height * pos.y - h * 0.5f + pixelInset.y;
			return new Rect(x, y, w + pixelInset.width, h + pixelInset.height);
		}
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public Font font;
		public Material material = new Material();
		public Vector2 pixelOffset;
	}

	[Serializable]
	public class GUIStyleState
	{
		public Color textColor = Color.black;
	}

	[Serializable]
	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public FontStyle fontStyle;
		public GUIStyleState normal = new GUIStyleState();
		public static GUIStyle none { get { return new GUIStyle(); } }
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle textField = new GUIStyle();
	}

	public class GUILayoutOption { }

	public static class GUI
	{
		public delegate void WindowFunction(int id);
		public static Color color = Color.white;
		public static GUISkin skin = new GUISkin();
		static int controlId, focusedControl = -1;
		static string typed = "";

		/// <summary>The host types into the focused text field, one key a frame.</summary>
		public static void Type(string text) { typed += text; }
		public static int keysWaiting { get { return focusedControl < 0 ? 0 : typed.Length; } }

		internal static void BeginFrame() { controlId = 0; color = Color.white; }
		static void Record(string text) { if (!string.IsNullOrEmpty(text)) Engine.drawn.Add(text); }

		public static void Label(Rect position, string text) { Record(text); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			if (image != null) Record("[" + image.name + "] " + position);
		}
		/// <summary>
		/// The style argument is dropped.
		/// </summary>
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style) { return TextField(position, text, maxLength); }
		public static string TextField(Rect position, string text, int maxLength)
		{
			int id = controlId++;
			Vector3 m = Input.mousePosition;
			if (Input.GetMouseButtonDown(0))
			{
				if (position.Contains(new Vector2(m.x, Screen.height - m.y))) { focusedControl = id; typed = ""; }
				else if (focusedControl == id) focusedControl = -1;
			}
			if (focusedControl == id && typed.Length > 0) { text += typed[0]; typed = typed.Substring(1); }
			if (maxLength >= 0 && text.Length > maxLength) text = text.Substring(0, maxLength);
			Record("[field] " + text);
			return text;
		}
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
		{
			Record(text);
			func(id);
			return clientRect;
		}
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) { return scrollPosition; }
		public static void EndScrollView() { }
	}

	/// <summary>
	/// The layout calls have empty bodies and place nothing; only Label has an effect, and it only
	/// records its text.
	/// </summary>
	public static class GUILayout
	{
		static void Record(string text) { if (!string.IsNullOrEmpty(text)) Engine.drawn.Add(text); }
		public static void Label(string text, params GUILayoutOption[] options) { Record(text); }
		public static void Space(float pixels) { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar, params GUILayoutOption[] options) { return scrollPosition; }
		public static void EndScrollView() { }
	}
}
