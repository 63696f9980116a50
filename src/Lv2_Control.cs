/*
 * Steps through an intro: each method shows one object, and ShowHand1 and ShowHand2 also destroy
 * intro objects shown earlier, skipping any that are already destroyed.
 */
using UnityEngine;

public class Lv2_Control : MonoBehaviour {
	public GameObject Intro1;
	public GameObject Intro2;
	public GameObject Intro3;
	public GameObject Hand1;
	public GameObject Hand2;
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
	void ShowIntro3()
	{
		Intro3.SetActive (true);
	}
	void ShowHand1()
	{
		Hand1.SetActive (true);
		if (Intro1 != null) {
			Destroy(Intro1);
		}
		if (Intro2 != null) {
			Destroy(Intro2);
		}
	}
	void ShowHand2()
	{
		Hand2.SetActive(true);

		if (Intro3 != null) {
			Destroy (Intro3);		
		}
	}
}
