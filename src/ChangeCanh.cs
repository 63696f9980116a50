using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class ChangeCanh : MonoBehaviour {
	public ItemCanh Model;
	public GameObject myGUI,GUIParent;
	public int indexModel=0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Applies the model at indexModel, then shows GUIParent and hides this GUI.
	/// </summary>
	public void ChangeModel()
	{
		
		Model.ChangeWithIndex(indexModel);
		GUIParent.SetActive(true);
		myGUI.SetActive(false);
	}
}
