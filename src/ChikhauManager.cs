using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class ChikhauManager : MonoBehaviour {
	// Use this for initialization
	public GameObject Chikhau_backnew,Chikhau_backold;
	public ActiveToPlay Kim;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Replaces the old back with the new one, then lets Kim be used.
	/// </summary>
	void ShowChikhau()
	{
		Destroy(Chikhau_backold);
		Chikhau_backnew.SetActive(true);
		Kim.Active();
	}
}
