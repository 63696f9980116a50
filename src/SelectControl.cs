/*
 * Runs the level selection screen. On start it shows the help marker for the first level that is
 * not yet unlocked. Each ChooseN handler accepts only the first pick: it hides all help markers,
 * sets the Zoom animator's "state" to N, and 1.5 seconds later sends PlayGameN to this GameObject.
 * The IsSelect latch is shared by every handler and is never cleared here, so later picks on this
 * screen are ignored.
 */
using UnityEngine;
using Holoville.HOTween.Core;
using Holoville.HOTween.Core.Easing;
using Holoville.HOTween;

public class SelectControl : MonoBehaviour {
	public Animator Zoom;
	public GameObject[] Helps;
	/// <summary>
	/// Set by the first ChooseN call and never reset in this class, so it blocks every later pick.
	/// </summary>
	private bool IsSelect;

	private void Start () {
	    // Scans UnlockLevel1 through UnlockLevel11 and stops at the first key that reads 0
	    // (PlayerPrefs returns 0 for an unset key). For example, if levels 1 to 3 are stored
	    // non-zero and UnlockLevel4 is 0, Helps[2] is shown. If the first zero is at level 11, or
	    // no key is zero, no marker is shown.
	    for (int i = 1; i <= 11; i++) {
			if (PlayerPrefs.GetInt ("UnlockLevel" + i) == 0) {
				if (i <= 10) {
					Helps [i - 2].SetActive (true);
				}
				break;
			}		
		}
	}
	
	private void Update () {

	}
	
	private void DisableHelp () {
		foreach (GameObject gr in Helps) {
			gr.SetActive (false);
		}
	}

    private void Choose1(){
      // The latch check runs before DisableHelp, so repeated taps during the 1.5-second zoom
      // neither restart the animation nor queue a second message.
      if (!IsSelect) {
		DisableHelp ();
		IsSelect = true;
		Zoom.SetInteger ("state", 1);
		// The delay lets the zoom animation play before the game is started.
		Invoke ("Next1", 1.5f);
      }
	}
	
	void Next1 () {
		// The message goes to components on this same GameObject, and DontRequireReceiver makes it
		// a silent no-op if none handles PlayGame1. Next2 to Next10 follow the same pattern with
		// their own numbers.
		SendMessage("PlayGame1", SendMessageOptions.DontRequireReceiver);
	}
	
	private void Choose2(){
		if (!IsSelect) {
			DisableHelp ();
			IsSelect = true;
			Zoom.SetInteger ("state", 2);
			Invoke ("Next2", 1.5f);	
		}
	}
	
	void Next2 () {
		SendMessage("PlayGame2", SendMessageOptions.DontRequireReceiver);
	}
	
	private void Choose3(){
		if (!IsSelect) {
			DisableHelp ();
			IsSelect = true;
			Zoom.SetInteger ("state", 3);
			Invoke ("Next3", 1.5f);
		}
	}
	void Next3 () {
		SendMessage("PlayGame3", SendMessageOptions.DontRequireReceiver);
	}
	private void Choose4(){
		if (!IsSelect) {
			DisableHelp ();
			IsSelect = true;
			Zoom.SetInteger ("state", 4);
			Invoke ("Next4", 1.5f);
		}
	}
	void Next4 () {
		SendMessage("PlayGame4", SendMessageOptions.DontRequireReceiver);
	 }
	
	private void Choose5(){
		if (!IsSelect) {
			DisableHelp ();
			IsSelect = true;
			Zoom.SetInteger ("state", 5);
			Invoke ("Next5", 1.5f);
		}
	}
	
	void Next5 () {
		SendMessage("PlayGame5", SendMessageOptions.DontRequireReceiver);
	}
	
	private void Choose6(){
		if (!IsSelect) {
			DisableHelp ();
			IsSelect = true;
			Zoom.SetInteger ("state", 6);
			Invoke ("Next6", 1.5f);
		}
	}
	void Next6 () {
		SendMessage("PlayGame6", SendMessageOptions.DontRequireReceiver);
	}
	
	private void Choose7(){
		if (!IsSelect) {
			DisableHelp ();
			IsSelect = true;
			Zoom.SetInteger ("state", 7);
			Invoke ("Next7", 1.5f);
		}
	}
	
	void Next7 () {
		SendMessage("PlayGame7", SendMessageOptions.DontRequireReceiver);
	}
	
	private void Choose8(){
		if (!IsSelect) {
			DisableHelp ();
			IsSelect = true;
			Zoom.SetInteger ("state", 8);
			Invoke ("Next8", 1.5f);
		}
	}
	void Next8 () {
		SendMessage("PlayGame8", SendMessageOptions.DontRequireReceiver);
	}
	
	private void Choose9(){
		if (!IsSelect) {
			DisableHelp ();
			IsSelect = true;
			Zoom.SetInteger ("state", 9);
			Invoke ("Next9", 1.5f);
		}
	}
	void Next9 () {
		SendMessage("PlayGame9", SendMessageOptions.DontRequireReceiver);
	}
	private void Choose10(){
		if (!IsSelect) {
			DisableHelp ();
			IsSelect = true;
			Zoom.SetInteger ("state", 10);
			Invoke ("Next10", 1.5f);
		}
	}
	void Next10 () {
		SendMessage("PlayGame10", SendMessageOptions.DontRequireReceiver);
	}
}
