/*
 * Each Next call moves index on, activates that NextItem, disables the previous one's Collider2D
 * and Animator, swaps GUI1 for GUI2 once index hits 4, and hides this button.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class ButtonDone_lv10 : MonoBehaviour {
	public ActiveToPlay[] NextItem;
	public GameObject GUI1, GUI2;
	private int index=0;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Next()
	{
		index++;
		NextItem[index].Active();
		NextItem[index-1].GetComponent<Collider2D>().enabled=false;
		NextItem[index-1].GetComponent<Animator>().enabled=false;
		if(index==4)
		{
			GUI2.SetActive(true);
			GUI1.SetActive(false);
		}
		gameObject.SetActive(false);
	}
}
