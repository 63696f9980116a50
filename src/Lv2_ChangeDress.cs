using UnityEngine;

public class Lv2_ChangeDress : MonoBehaviour {
	
	public GameObject Ao2;
	public GameObject Ao1;
	public GameObject Vay1;
	
	// Use this for initialization
	void Start () {

		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//change dress
	public void Change()
	{

		// The old clothes are destroyed, not hidden, so this cannot be undone. Needs a CharControl
		// on this object.
		Destroy (Ao1);
		Destroy (Vay1);
		Ao2.SetActive (true);		
		GetComponent<CharControl>().Smile();
		
	}
}
