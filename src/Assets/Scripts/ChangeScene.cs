/*
 * Exposes scene changes and quitting as public methods for UI events, loading a scene by name, by
 * build index, or the next index.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeScene : MonoBehaviour {

	public static string speech = string.Empty;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void gotoLevel(string level){
		Application.LoadLevel (level);
	}

	public void gotoLevel(int level){
		Application.LoadLevel (level);
	}

	public void gotoNextLevel(){
		// Current build index plus one, so index 2 loads 3.
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	public void quitGame(){
		Application.Quit();
	}

	public void testFxn(){
		Debug.Log ("poop");
	}

}
