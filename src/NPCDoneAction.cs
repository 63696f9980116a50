using UnityEngine;

public class NPCDoneAction : MonoBehaviour {
	public Animator Mouth1;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// Mouth state 1 for 1.5 s, then back to 0 and the object returns to its default position.
	/// </summary>
	void Talk(){
		Mouth1.SetInteger ("state", 1);
		Invoke ("StopTalk", 1.5f);
	}

	void StopTalk(){
		Mouth1.SetInteger ("state", 0);
		GetComponent<TweenManager> ().MoveBackPositionDefault (true);
	}
}
