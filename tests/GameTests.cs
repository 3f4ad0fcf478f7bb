// The stand-in's state is static: one class runs the tests one at a time.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests {

	/// <summary>
	/// xUnit builds a fresh instance for each test, so this reload clears the static scene and the
	/// pending invokes that the previous test left behind.
	/// </summary>
	public GameTests () {
		Application.levels = new[] { "MainMenu", "Speech" };
		Application.LoadLevel (1);
	}

	[Fact]
	public void SpeechScrollsWhileRecordingThenLoadsMainMenu () {
		Speeches speeches = Program.Teleprompter ();
		Text text = speeches.GetComponent<Text> ();
		speeches.setSpeech ("jurassic-park");
		string full = new string (' ', 120) + speeches.getSpeechText ("jurassic-park") + new string (' ', 20);
		Assert.Equal (full, text.text);
		Assert.Equal (35, speeches.GetComponent<AudioSource> ().clip.length);
		// No scroll happens in the first 0.975 s. The next 0.05 s ends at 1.025 s and drops
		// exactly one leading character, so the first scroll falls between the two.
		PlayerLoop.Run (0.975f);
		Assert.Equal (full, text.text);
		PlayerLoop.Run (0.05f);
		Assert.Equal (full.Substring (1), text.text);
		// Each further 0.05 s step drops one more character. After as many steps as characters
		// remain, the text is empty but the level is unchanged; one more step then loads level 0.
		PlayerLoop.Run ((full.Length - 1) * 0.05f);
		Assert.Equal ("", text.text);
		Assert.Equal (1, Application.loadedLevel);
		PlayerLoop.Run (0.05f);
		Assert.Equal (0, Application.loadedLevel);
	}

	/// <summary>
	/// An unknown name still comes back from getSpeech, but it yields empty text, an empty
	/// attribution and a 0-second recording.
	/// </summary>
	[Theory]
	[InlineData ("pulp-fiction", 607, "Jules Winnfield, Pulp Fiction, Quentin Tarantino", 37)]
	[InlineData ("10-things", 541, "Kat Stratford, 10 Things I Hate About You, Karen McCullah Lutz", 32)]
	[InlineData ("jurassic-park", 567, "John Hammond, Jurassic Park, Michael Crichton", 35)]
	[InlineData ("nope", 0, "", 0)]
	public void LooksUpASpeech (string name, int textLength, string attribution, int seconds) {
		Speeches speeches = Program.Teleprompter ();
		speeches.setSpeech (name);
		Assert.Equal (name, speeches.getSpeech ());
		Assert.Equal (textLength, speeches.getSpeechText (name).Length);
		Assert.Equal (attribution, speeches.getSpeechAtrribution (name));
		Assert.Equal (seconds, speeches.GetComponent<AudioSource> ().clip.length);
	}

	[Fact]
	public void NoSpeechPickedLeavesTextAndSceneAlone () {
		Text text = Program.Teleprompter ().GetComponent<Text> ();
		PlayerLoop.Run (2);
		Assert.Equal ("", text.text);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void HideButtonsDeactivatesThePanel () {
		GameObject panel = new GameObject ();
		panel.AddComponent<ButtonManager> ().HideButtons ();
		Assert.False (panel.activeSelf);
	}

	[Fact]
	public void ChangeSceneLoadsLevels () {
		ChangeScene menu = new GameObject ().AddComponent<ChangeScene> ();
		menu.gotoLevel ("MainMenu");
		Assert.Equal (0, Application.loadedLevel);
		menu.gotoNextLevel ();
		Assert.Equal (1, Application.loadedLevel);
		menu.gotoLevel (0);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void QuitGameAsksToQuit () {
		new GameObject ().AddComponent<ChangeScene> ().quitGame ();
		Assert.True (Application.quitRequested);
	}

	[Fact]
	public void TestFxnLogs () {
		StringWriter log = new StringWriter ();
		// The stub's Debug.Log writes to Console, so redirecting Console's output captures the log
		// line.
		Console.SetOut (log);
		new GameObject ().AddComponent<ChangeScene> ().testFxn ();
		Assert.Equal ("poop", log.ToString ().Trim ());
	}
}
