using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class Cake : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Holds animator state 1 for 0.5 s, then Scale returns it to state 0.
	/// </summary>
	public void Rung()
	{
		GetComponent<Animator>().SetInteger("state",1);
		Invoke("Scale",0.5f);
	}
	void Scale()
	{
		GetComponent<Animator>().SetInteger("state",0);
	}
}
