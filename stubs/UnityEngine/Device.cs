// Stand-in for the Unity engine: the player's device as the host and the tests drive it. A tap,
// a swipe and a key press each run the frames they take; Screen() tells what is on screen.
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public static class Device
	{
		public static void Tap(Vector2 at)
		{
			Input.Press(at);
			Engine.Step();
			Input.Release();
			Engine.Step();
		}

		/// <summary>A tap at the centre of the visible GUI texture of that name.</summary>
		public static void Tap(string name)
		{
			GUITexture texture = Find(name);
			if (texture == null) throw new System.ArgumentException("nothing named " + name + " on screen");
			Rect r = texture.GetScreenRect(Camera.main);
			Tap(new Vector2(r.x + r.width / 2, r.y + r.height / 2));
		}

		// Press at the first point, move through the others a tenth of a second apart, release.
		public static void Drag(params Vector2[] points)
		{
			Input.Press(points[0]);
			Engine.Step();
			for (int i = 1; i < points.Length; i++)
			{
				Engine.Run(0.1f - Engine.frameLength);
				Input.Move(points[i]);
				Engine.Step();
			}
			Input.Release();
			Engine.Step();
		}

		public static void Key(KeyCode key)
		{
			Input.Key(key);
			Engine.Step();
		}

		static bool Visible(GUIElement e)
		{
			return e.enabled && e.gameObject.activeInHierarchy;
		}

		/// <summary>The visible GUI texture of that name that was made last.</summary>
		public static GUITexture Find(string name)
		{
			return Engine.Objects().Where(g => g.name == name).Select(g => g.guiTexture).LastOrDefault(t => t != null && Visible(t) && t.GetScreenRect(Camera.main).width > 0);
		}

		public static string Screen()
		{
			StringBuilder s = new StringBuilder();
			foreach (GameObject g in Engine.Objects())
			{
				GUITexture t = g.guiTexture;
				if (t != null && Visible(t))
				{
					Rect r = t.GetScreenRect(Camera.main);
					if (r.width > 0 && r.height > 0)
					{
						s.AppendLine("texture " + g.name + " " + r + (t.texture == null ? "" : " " + t.texture.name));
					}
				}
				GUIText x = g.guiText;
				if (x != null && Visible(x) && !string.IsNullOrEmpty(x.text))
				{
					s.AppendLine("text " + g.name + ": " + x.text);
				}
			}
			foreach (string d in Engine.drawn)
			{
				s.AppendLine("gui " + d);
			}
			return s.ToString();
		}
	}
}
