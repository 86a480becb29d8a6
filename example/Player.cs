/*
 * The player at the console: starts the game on the engine stand-in, turns each typed command into
 * the tap, key, drag or collision that Unity would pass to the scripts, runs the frames, and shows
 * what is on screen. Debug.Log lines and the platform stand-in's requests go to the same output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class Player
{
	const float FrameTime = 1f / 60f;
	const float SettleTime = 0.5f;
	const int DragFrames = 5;

	private TextWriter mOutput;

	public Player(TextWriter output)
	{
		mOutput = output;
	}

	public void Start(string prefsFile)
	{
		EngineHost.Reset();
		EngineHost.Log = mOutput.WriteLine;
		if (prefsFile != null)
		{
			EngineHost.PrefsFile(prefsFile);
		}
		EngineHost.Scenes.Add(Scenes.Loading);
		EngineHost.Scenes.Add(Scenes.Game);
		EngineHost.LoadScene(0);
	}

	public bool Run(string command)
	{
		string[] word = command.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0)
		{
			return !EngineHost.QuitRequested;
		}
		try
		{
			switch (word[0])
			{
			case "click":
				GameObject target = Active(string.Join(" ", word, 1, word.Length - 1));
				if (target != null)
				{
					EngineHost.Click(target);
					EngineHost.Run(SettleTime);
				}
				break;
			case "key":
				EngineHost.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), word[1], true));
				EngineHost.Run(SettleTime);
				break;
			case "swipe":
				Swipe(new Vector3(Number(word[1]), Number(word[2]), 0f), new Vector3(Number(word[3]), Number(word[4]), 0f));
				EngineHost.Run(SettleTime);
				break;
			case "hit":
				GameObject a = Active(word[1]);
				GameObject b = Active(word[2]);
				if (a != null && b != null)
				{
					EngineHost.Collide(a, b);
					EngineHost.Run(SettleTime);
				}
				break;
			case "wait":
				EngineHost.Run(Number(word[1]));
				break;
			case "show":
				mOutput.Write(Show());
				break;
			case "quit":
				return false;
			default:
				mOutput.WriteLine("unknown command: " + word[0] + " (click, key, swipe, hit, wait, show, quit)");
				break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
		{
			mOutput.WriteLine("usage: click NAME | key NAME | swipe X1 Y1 X2 Y2 | hit A B | wait SECONDS | show | quit");
		}
		return !EngineHost.QuitRequested;
	}

	// A press held for a frame, dragged in a few frames and released where it ends.
	void Swipe(Vector3 from, Vector3 to)
	{
		EngineHost.Mouse(from, true);
		EngineHost.Frame(FrameTime);
		for (int i = 1; i <= DragFrames; i++)
		{
			EngineHost.Mouse(from + (to - from) * ((float)i / DragFrames), true);
			EngineHost.Frame(FrameTime);
		}
		EngineHost.Mouse(to, false);
		EngineHost.Frame(FrameTime);
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	GameObject Active(string name)
	{
		foreach (GameObject go in EngineHost.Objects)
		{
			if (go.name == name && go.activeInHierarchy)
			{
				return go;
			}
		}
		mOutput.WriteLine("no active object named " + name);
		return null;
	}

	// The screens of every ScreenManager, the active uGUI pages of the Canvas and the bodies in play
	// (cans and ball), one object a line indented by depth, then what OnGUI drew.
	public string Show()
	{
		StringBuilder text = new StringBuilder();
		foreach (GameObject go in Roots(go => go.GetComponent<ScreenManager>() != null || go.name == "Canvas"))
		{
			foreach (Transform screen in go.transform)
			{
				Write(text, screen.gameObject, 0, go.name != "Canvas");
			}
		}
		foreach (GameObject go in Roots(go => go.GetComponentsInChildren<Rigidbody>().Length > 0))
		{
			Write(text, go, 0);
		}
		foreach (string line in EngineHost.Drawn)
		{
			text.AppendLine("drawn: " + line);
		}
		return text.ToString();
	}

	// The active root objects that match, screen managers before the Canvas.
	static IEnumerable<GameObject> Roots(Func<GameObject, bool> match)
	{
		return EngineHost.Objects.Where(go => go.transform.parent == null && go.activeSelf && match(go)).OrderBy(go => go.name == "Canvas");
	}

	// A screen moved aside (the level screen's pages) tells where it stands.
	static void Write(StringBuilder text, GameObject go, int depth, bool screen = false)
	{
		Text ui = go.GetComponent<Text>();
		if (!go.activeSelf || (ui != null && !ui.enabled))
		{
			return;
		}
		GUIText gui = go.GetComponent<GUIText>();
		string shown = gui != null ? gui.text : ui != null ? ui.text : null;
		text.Append(' ', 2 * depth).Append(go.name);
		if (screen && go.transform.position.x != 0f)
		{
			text.Append(" at x ").Append(go.transform.position.x.ToString(CultureInfo.InvariantCulture));
		}
		text.AppendLine(string.IsNullOrEmpty(shown) ? "" : ": " + shown);
		foreach (Transform child in go.transform)
		{
			Write(text, child.gameObject, depth + 1);
		}
	}
}
