using UnityEngine;
using UnityEngine.UI;

public class ButtonManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

	/// <summary>
	/// Deactivates the GameObject this script is on, hiding it along with its child buttons.
	/// </summary>
	public void HideButtons(){
		gameObject.SetActive (false);
	}

}
