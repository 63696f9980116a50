/*
 * Finishes a hand hint. Show reveals OJShow and tweens Parent back to its default position; Show1
 * also activates ItemKeo2 and tweens grButton away. Both then destroy this object.
 */
using UnityEngine;


public class Lv2_Hand : MonoBehaviour {
	public GameObject Parent;
	public GameObject OJShow;
	public GameObject grButton;
	public ActiveToPlay ItemKeo2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Show()
	{
		OJShow.SetActive (true);
		Parent.GetComponent<TweenManager> ().MoveBackPositionDefault (true);
		Destroy (this.gameObject);
	}
	void Show1()
	{
		ItemKeo2.Active ();
		grButton.GetComponent<TweenManager> ().MoveToNewPosition (false);
		OJShow.SetActive (true);
		Parent.GetComponent<TweenManager> ().MoveBackPositionDefault (true);
		Destroy (this.gameObject);
	}
}
