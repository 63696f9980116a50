using UnityEngine;

public class PressKim : MonoBehaviour {
	public GameObject LayoutCatmong;
	public GameObject MyGui;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown()
    {
		// Presses are ignored while paused, and the collider is disabled so it fires only once.
		if(Time.timeScale == 0)
			return ;
        collider2D.enabled = false;
        GetComponent<Animator>().SetInteger("state", 0);
      
        GetComponent<Animator>().enabled = false;
		this.LayoutCatmong.SetActive (true);
		MyGui.SetActive (false);
    }
}
