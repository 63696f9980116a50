using UnityEngine;

/// <summary>
/// This component is empty and has no start-up or per-frame behavior.
/// </summary>
public class DrapKeo_lv7 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
