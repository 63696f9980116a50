using UnityEngine;

public class NpcClone : MonoBehaviour {
	public Animator Mouth1;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Same mouth animation as NPCDoneAction, but held for 3 s and without moving back.
	/// </summary>
	void Talk(){
		Mouth1.SetInteger ("state", 1);
		Invoke ("StopTalk", 3f);
	}

	void StopTalk(){
		Mouth1.SetInteger ("state", 0);
	}
}
