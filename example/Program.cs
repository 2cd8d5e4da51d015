/*
 * Reads commands one a line and hands each to Run, which acts through EngineHost and then advances
 * one or more frames before Report is called. Report prints only what is new since its last call.
 * To do so it keeps the previous PlayerPrefs snapshot, the last text of each Text component, and
 * counters of how many opened URLs, shown interstitials and service requests it has already
 * printed. A command that fails prints its reason and returns false, so no report follows. The
 * loop ends at the end of input, on quit, or after a report once the game has asked to quit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

// Starts the game as the engine would: loads the Menu scene, runs frames, and takes a player's
// commands from standard input, one a line. After each it prints the scene, the PlayerPrefs
// values that changed and the texts that changed.
public static class Program
{
	/// <summary>
	/// Replaced by a fresh copy on every Report. Values are compared with Equals, so a boxed 3
	/// against a boxed 3 counts as unchanged.
	/// </summary>
	static Dictionary<string, object> prefs = new Dictionary<string, object>();
	static readonly Dictionary<Text, string> texts = new Dictionary<Text, string>();
	/// <summary>
	/// How many entries of EngineHost.openedUrls, and how many of
	/// GoogleMobileAd.InterstitialsShown, have already been printed.
	/// </summary>
	static int urls, interstitials;
	/// <summary>
	/// For each service type, how many of its requests have already been printed.
	/// </summary>
	static readonly Dictionary<Type, int> asked = new Dictionary<Type, int>();

	public static void Main()
	{
		// Invariant culture makes numbers print the same everywhere, for example 0.5 and not 0,5.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		EngineHost.LoadScene("Menu");
		// This first frame runs Start on the menu scripts before the first report.
		EngineHost.Frame();
		Report();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			Console.WriteLine("> " + line);
			if (words[0] == "quit") break;
			if (!Run(words)) continue;
			Report();
			if (EngineHost.quitRequested)
			{
				Console.WriteLine("the game asked to quit");
				break;
			}
		}
	}

	static bool Run(string[] words)
	{
		switch (words[0])
		{
			case "click":
				GameObject clicked = Named(words);
				if (clicked == null) return false;
				Button button = clicked.GetComponent<Button>();
				button.onClick.Invoke();
				EngineHost.Frame();
				return true;
			case "send":
				GameObject receiver = Named(words);
				if (receiver == null) return false;
				if (words.Length < 3) { Console.WriteLine("send needs an object and a method"); return false; }
				receiver.SendMessage(words[2]);
				EngineHost.Frame();
				return true;
			case "key":
				KeyCode key;
				if (words.Length < 2 || !Enum.TryParse(words[1], out key)) { Console.WriteLine("unknown key"); return false; }
				// Two frames run: one with the key held, then one after its release.
				EngineHost.Hold(key);
				EngineHost.Frame();
				EngineHost.Release(key);
				EngineHost.Frame();
				return true;
			case "touch":
				GameLogic car = UnityEngine.Object.FindObjectOfType<GameLogic>();
				if (car == null) { Console.WriteLine("no car in this scene"); return false; }
				string tag = words.Length > 1 ? words[1] : "";
				// Accident arrives as a collision and the four other tags as trigger entries. A
				// missing tag is empty and is rejected below.
				if (tag == "Accident") EngineHost.Collide(car.gameObject, tag);
				else if (tag == "Coin" || tag == "Win" || tag == "Finish" || tag == "Kill") EngineHost.Trigger(car.gameObject, tag);
				else { Console.WriteLine("unknown tag: " + tag); return false; }
				EngineHost.Frame();
				return true;
			case "frames":
				int count;
				if (words.Length < 2 || !int.TryParse(words[1], out count)) { Console.WriteLine("frames needs a number"); return false; }
				// A zero or negative count runs no frame, yet the command still returns true and a
				// report follows.
				EngineHost.Frames(count);
				return true;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				return false;
		}
	}

	static GameObject Named(string[] words)
	{
		GameObject found = EngineHost.Lookup(words.Length > 1 ? words[1] : "");
		if (found == null) Console.WriteLine("no object named " + (words.Length > 1 ? words[1] : "") + " in this scene");
		return found;
	}

	static void Report()
	{
		Console.WriteLine("scene: " + EngineHost.currentScene);
		Dictionary<string, object> now = EngineHost.SavedPrefs();
		foreach (KeyValuePair<string, object> pref in now)
		{
			object before;
			// A new key prints as "key = value" and a changed one as "before -> after". A key that
			// was deleted prints nothing.
			if (!prefs.TryGetValue(pref.Key, out before)) Console.WriteLine("  pref " + pref.Key + " = " + pref.Value);
			else if (!before.Equals(pref.Value)) Console.WriteLine("  pref " + pref.Key + ": " + before + " -> " + pref.Value);
		}
		prefs = now;
		foreach (Text text in UnityEngine.Object.FindObjectsOfType(typeof(Text)))
		{
			string before;
			bool known = texts.TryGetValue(text, out before);
			// A text seen for the first time prints only if it is not empty.
			if ((known && before != text.text) || (!known && text.text != ""))
				Console.WriteLine("  text " + Path(text.transform) + ": " + text.text);
			texts[text] = text.text;
		}
		for (; urls < EngineHost.openedUrls.Count; urls++) Console.WriteLine("  opened " + EngineHost.openedUrls[urls]);
		for (; interstitials < GoogleMobileAd.InterstitialsShown; interstitials++) Console.WriteLine("  interstitial shown");
		Asked<GooglePlayConnection>();
		Asked<GooglePlayManager>();
	}

	static void Asked<T>() where T : SA_Singleton<T>
	{
		T service = UnityEngine.Object.FindObjectOfType<T>();
		if (service == null) return;
		int seen;
		// A type not seen before leaves seen at 0, so every request prints. The service is found
		// only once something has created it.
		asked.TryGetValue(typeof(T), out seen);
		for (; seen < service.requests.Count; seen++) Console.WriteLine("  asked " + typeof(T).Name + "." + service.requests[seen]);
		asked[typeof(T)] = seen;
	}

	static string Path(Transform t)
	{
		// Builds the path root first, for example Canvas/Panel/Label.
		return t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
	}
}
