// The host: plays the device around the game. It loads a scene, turns typed commands into taps,
// swipes and keys, runs the frames at 60 per second and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// Invariant culture so float.Parse reads "0.5" whatever the machine's locale.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// "--web" runs as the web player without touch, otherwise as an iPhone with touch.
		bool web = args.Contains("--web");
		Application.platform = web ? RuntimePlatform.WindowsWebPlayer : RuntimePlatform.IPhonePlayer;
		Input.touchSupported = !web;
		PlayerPrefs.UseFile("PlayerPrefs.prefs");
		if (args.Contains("SafeMode"))
		{
			SafeModeScene.Load();
		}
		else
		{
			MainScene.Load();
		}
		// One frame runs before the first command is read.
		Engine.Step();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#"))
			{
				continue;
			}
			if (words[0] == "quit")
			{
				break;
			}
			// A failing command prints "? " and its message, and the loop goes on.
			try
			{
				Run(words, line.Trim());
			}
			catch (Exception e)
			{
				Console.WriteLine("? " + e.Message);
			}
		}
	}

	static void Run(string[] words, string line)
	{
		switch (words[0])
		{
			case "click":
				// "click 512 300" taps a point when the first word parses as a number; "click
				// Shop" passes the rest of the line as a name.
				if (words.Length == 3 && float.TryParse(words[1], out _))
				{
					Device.Tap(new Vector2(float.Parse(words[1]), float.Parse(words[2])));
				}
				else
				{
					Device.Tap(line.Substring(6));
				}
				break;
			case "drag":
				List<Vector2> points = new List<Vector2>();
				// Words pair up, so a trailing odd word is dropped: "drag 10 20 30 40 50" gives
				// two points.
				for (int i = 1; i + 1 < words.Length; i += 2)
				{
					points.Add(new Vector2(float.Parse(words[i]), float.Parse(words[i + 1])));
				}
				Device.Drag(points.ToArray());
				break;
			case "key":
				// Any word other than "escape" presses Space.
				Device.Key(words[1] == "escape" ? KeyCode.Escape : KeyCode.Space);
				break;
			case "type":
				GUI.Type(line.Substring(5));
				// Frames run while typed keys wait, at most 1000, then one more so the last key is
				// handled.
				for (int i = 0; i < 1000 && GUI.keysWaiting > 0; i++)
				{
					Engine.Step();
				}
				Engine.Step();
				break;
			case "wait":
				Engine.Run(float.Parse(words[1]));
				break;
			case "send":
				GameObject target = GameObject.Find(words[1]);
				if (target == null)
				{
					throw new ArgumentException("no object " + words[1]);
				}
				// Words after the message name join into one string argument, or null when there
				// are none.
				target.SendMessage(words[2], words.Length > 3 ? string.Join(" ", words.Skip(3)) : null);
				Engine.Step();
				break;
			case "screen":
				Console.Write(Device.Screen());
				break;
			default:
				throw new ArgumentException("unknown command " + words[0]);
		}
	}
}
