using UnityEngine;

/// <summary>
/// Begin shows the first GUI and enables character control.
/// </summary>
public class Lv1_Control : MonoBehaviour {
	public CharControl charControl;
	public GameObject Gui1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	//dialog
	void Begin()
	{
		// Either reference may be unassigned, and each is handled only when set.
		if(Gui1!= null)
		{
			Gui1.SetActive(true);	
		}
		if(charControl != null)
		{
			charControl.enabled = true;
		}
	}
}
