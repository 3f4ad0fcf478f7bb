// Does the engine's part: builds the scenes, runs the player loop and clicks the buttons.
using System;
using UnityEngine;
using UnityEngine.UI;

public class Program {

	static ChangeScene MainMenu () {
		return new GameObject ().AddComponent<ChangeScene> ();
	}

	public static Speeches Teleprompter () {
		GameObject prompter = new GameObject ();
		prompter.AddComponent<Text> ();
		prompter.AddComponent<AudioSource> ();
		Speeches speeches = prompter.AddComponent<Speeches> ();
		// Runs Start on the new components without advancing the simulated clock, so the Text,
		// AudioSource and Speeches are ready before a speech is picked.
		PlayerLoop.Run (0);
		return speeches;
	}

	public static void Main (string[] args) {
		Application.levels = new[] { "MainMenu", "Speech" };
		// The loaded level starts at index 0, so stepping to the next one loads "Speech" and
		// empties the scene; the objects created below belong to that level.
		MainMenu ().gotoNextLevel ();

		ButtonManager buttons = new GameObject ().AddComponent<ButtonManager> ();
		Speeches speeches = Teleprompter ();
		speeches.setSpeech (args[0]);
		buttons.HideButtons ();

		Console.WriteLine (speeches.getSpeechAtrribution (args[0]));
		Console.WriteLine ("Recording for " + speeches.GetComponent<AudioSource> ().clip.length + " s");
		// Each pass prints a 60-character window of the scrolling text, then advances one
		// simulated second, until the scripts load another level.
		while (Application.loadedLevel == 1) {
			Console.WriteLine (speeches.GetComponent<Text> ().text.PadRight (60).Substring (0, 60));
			PlayerLoop.Run (1);
		}
		Console.WriteLine ("Loaded " + Application.levels[Application.loadedLevel]);
		MainMenu ().quitGame ();
		Console.WriteLine ("Quit: " + Application.quitRequested);
	}
}
