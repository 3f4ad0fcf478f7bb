/*
 * Scrolls a speech's text across a Text component like a ticker while recording from the default
 * microphone, then returns to the main menu. setSpeech pads the text and starts a recording sized
 * to that speech, and updateText, repeated from Start, drops one leading character per tick. Once
 * the text is empty after a speech was set, recording ends and "MainMenu" loads. setSpeech relies
 * on the Text reference cached in Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Speeches : MonoBehaviour {

	private string speech;
	private bool started = false;

	Text t;

	// Use this for initialization
	void Start () {
		t = gameObject.GetComponent<Text> ();
		speech = string.Empty;
		// First tick comes after one second, then every 0.05 seconds, so the 120 leading spaces
		// take 6 seconds to scroll off.
		InvokeRepeating ("updateText", 1, 0.05f);
	}

	// Update is called once per frame
	void Update () {

	}

	public void updateText(){
		if (t.text != string.Empty) {
			t.text = t.text.Substring (1);
		} else if (started) {
			Microphone.End(null);
			Application.LoadLevel("MainMenu");
		}
	}

	private IEnumerator Wait(float sec){
		yield return new WaitForSeconds (sec);
	}

	public string nSpaces(int n){
		string spaces = string.Empty;
		for (int i = 0; i < n; i++) {
			spaces += ' ';		
		}
		return spaces;
	}

	public void setSpeech(string speech_name){
		speech = speech_name;
		// The 120 leading spaces delay the speech's arrival, and the 20 trailing spaces let it
		// scroll fully off before the text empties.
		t.text = nSpaces(120) + getSpeechText(speech) + nSpaces(20);
		started = true;
		// Records for getLength(speech) seconds at 44100 Hz without looping, and the recording
		// becomes the AudioSource's clip.
		GetComponent<AudioSource> ().clip = Microphone.Start (null, false, getLength(speech), 44100);
	}

	public string getSpeech(){
		return speech;
	}

	/// <summary>
	/// Gives the recording length in seconds for each speech name; unknown names give 0.
	/// </summary>
	private int getLength(string speech_name){
		switch(speech_name){
		case "pulp-fiction":
			return 37;
		case "10-things":
			return 32;
		case "jurassic-park":
			return 35;
		default:
			return 0;
		}
	}

	/// <summary>
	/// Unlisted names return an empty string, so the Text then holds only the 140 spaces of
	/// padding.
	/// </summary>
	public string getSpeechText(string speech_name){
		switch(speech_name){
		case "pulp-fiction":
			return "You read the Bible, Brett?...Well, there's this passage I got memorized. Sort of fits this occasion. Ezekiel 25:17. 'The path of the righteous man is beset on all sides by the inequities of the selfish and the tyranny of evil men. Blessed is he who, in the name of charity and good will, shepherds the weak through the valley of darkness, for he is truly his brother's keeper and the finder of lost children. And I will strike down upon thee with great vengeance and furious anger those who attempt to poison and destroy My brothers. And you will know My name is the Lord when I lay My vengeance upon thee!'";
		case "10-things":
			return "I hate the way you talk to me, and the way you cut your hair. I hate the way you drive my car. I hate it when you stare. I hate your big dumb combat boots and the way you read my mind. I hate you so much it makes me sick, it even makes me rhyme. I hate the way you’re always right. I hate it when you lie. I hate it when you make me laugh, even worse when you make me cry. I hate it that you’re not around. And the fact that you didn’t call. But mostly I hate the way I don’t hate you, not even close, not even a little bit, not even at all.";
		case "jurassic-park":
			return "You know the first attraction I ever built when I came down south from Scotland? It was a Flea Circus, Petticoat Lane. Really quite wonderful. We had a wee trapeze, and a merry go...carousel and a seesaw. They all moved, motorized of course, but people would say the could see the fleas. “Oh, I see the fleas, mummy! Can’t you see the fleas?” Clown fleas and high wire fleas and fleas on parade. But with this place, I wanted to show them something that wasn’t an illusion. Something that was real, something that they could see and touch. An aim not devoid of merit.";
		default:
			return string.Empty;
		}
	}
	public string getSpeechAtrribution(string speech_name){
		switch(speech_name){
		case "pulp-fiction":
			return "Jules Winnfield, Pulp Fiction, Quentin Tarantino";
		case "10-things":
			return "Kat Stratford, 10 Things I Hate About You, Karen McCullah Lutz";
		case "jurassic-park":
			return "John Hammond, Jurassic Park, Michael Crichton";
		default:
			return string.Empty;
		}
		
	}
}
