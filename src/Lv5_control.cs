using UnityEngine;

public class Lv5_control : MonoBehaviour {
	
	public GameObject Intro2;
	public GameObject Intro1;
	public GameObject Mu;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void ShowIntro2()
	{
		Intro2.SetActive (true);
	}
	
	/// <summary>
	/// Shows Mu and removes whichever intros still exist, so Begin works even if one was already
	/// destroyed.
	/// </summary>
	void Begin()
	{			
		Mu.SetActive (true);		
		if (Intro1 != null) {
			Destroy(Intro1);
		}
		if (Intro2 != null) {
			Destroy(Intro2);
		}		
	}
}
