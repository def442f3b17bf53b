using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Does Unity's part for one run: loads level 0 (logo), lets it go on to loading and gameplay, then
/// plays as a player's finger would: the first tap starts the run, more taps now and then jump.
/// Runs until the hero dies and the end menu shows, or 90 game seconds; prints once a second what
/// happens, and at the end what the end menu shows. With the argument "intro" it loads the intro level
/// instead and plays it (see Intro).
/// </summary>
public static class Program
{
	static TextWriter output;

	public static void Main(string[] args)
	{
		// The scripts' own Debug.Log lines are left out, so the status lines can be read.
		output = Console.Out;
		Console.SetOut(TextWriter.Null);
		Scenes.Register();
		if (args.Length > 0 && args[0] == "intro")
		{
			Intro();
			return;
		}
		// A player back for another run: the tutorial is done and its pet caught, as the tutorial saves.
		PlayerPrefs.SetInt("tutorial", 0);
		PlayerPrefs.SetInt("pet4", 1);

		while (Application.loadedLevelName != "gameplay")
		{
			Host.Frame();
			Print();
		}
		Host.Run(1);
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		output.WriteLine("tap: the run starts");

		GameObject end = GameObject.Find("player").GetComponent<player>().playAgainMenu;
		float next = 1;
		for (int frame = 0; Time.time < 90 && !end.activeSelf; frame++)
		{
			// A tap now and then: every 1.3 s of frames the hero jumps to the other wall.
			if (frame % 65 == 64 && player.health > 0) Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
			else Host.Frame();
			if (Time.time >= next)
			{
				next += 1;
				Print();
			}
		}
		if (end.activeSelf)
		{
			output.WriteLine("end menu: score " + PlayerPrefs.GetFloat("score").ToString("0") + ", best " + PlayerPrefs.GetFloat("bestScore")
				+ ", deaths " + PlayerPrefs.GetInt("countdie")
				+ (end.transform.Find("hightscore").gameObject.activeSelf ? ", NEW BEST" : ""));
		}
		else output.WriteLine("90 s played, the hero still alive");
	}

	// The intro as a player meets it: a tap starts the scroll, and after each object shows and stops
	// the game, a tap goes on; prints each object with the score, and each stop, until all five have shown.
	static void Intro()
	{
		Application.LoadLevel("intro");
		Host.Frame();
		output.WriteLine(Application.loadedLevelName);
		Transform controller = GameObject.Find("Gamecontroller0").transform;
		Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
		output.WriteLine("tap: the scroll starts");
		for (int shown = 0; shown < 5 && Time.time < 90;)
		{
			Host.Frame();
			if (controller.childCount > shown)
			{
				output.WriteLine(string.Format("{0,5:0.0}s {1} shows at score {2:0}", Time.time,
					controller.GetChild(shown++).name.Replace("(Clone)", ""), scoreDisplayer.score));
				while (staticSpeed.scrollingSpeed.y != 0) Host.Frame();
				output.WriteLine(string.Format("{0,5:0.0}s stop at score {1:0}", Time.time, scoreDisplayer.score));
				if (shown < 5)
				{
					Host.Run(1);
					Host.Tap(Scenes.Middle.x, Scenes.Middle.y);
					output.WriteLine("tap: the scroll goes on");
				}
			}
		}
	}

	static string last;

	static void Print()
	{
		string line = Application.loadedLevelName == "gameplay"
			? string.Format("{0,5:0.0}s gameplay: score {1:0}, coins {2}, gems {3}, pets {4}, hero {5}, health {6}",
				Time.time, scoreDisplayer.score, PlayerPrefs.GetInt("keysu"), PlayerPrefs.GetInt("keydiamond"),
				player.suporter.Count, player.stateHero, player.health)
			: Application.loadedLevelName;
		GameObject status = GameObject.Find("status");
		if (status) line += " " + status.GetComponent<UnityEngine.UI.Text>().text;
		if (line != last) output.WriteLine(line);
		last = line;
	}
}
