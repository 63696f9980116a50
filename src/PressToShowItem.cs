/*
 * On click, unless time is paused, hides the help hint, turns off further clicks and the animator,
 * and shows OJShow. Without IsInvisibleGui it also hides its own object. With it, Gui tweens back
 * to its default position if it has a TweenManager and is hidden if it does not.
 */
using UnityEngine;

public class PressToShowItem : MonoBehaviour {
	
	public GameObject OJShow;
	public bool IsInvisibleGui;
	public GameObject Gui;
	public GameObject myHelp;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown()
	{
		if(Time.timeScale == 0)
			return ;
		if( myHelp != null )
		myHelp.SetActive (false);
		collider2D.enabled = false;
		GetComponent<Animator>().SetInteger("state", 0);
		
		GetComponent<Animator>().enabled = false;
		Show ();
	}
	void Show()
	{
		if (IsInvisibleGui == false) {
			OJShow.SetActive (true);
			this.gameObject.SetActive (false);
			
		} else if (IsInvisibleGui == true) {
			OJShow.SetActive (true);
			if (Gui.GetComponent<TweenManager> () != null) {
				
				Gui.GetComponent<TweenManager> ().MoveBackPositionDefault (false);
			} else {
				Gui.SetActive (false);
			}
		}
		
		
		
	}
	
}
