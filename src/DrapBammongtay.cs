/*
 * Trigger on a dragged item. When it touches an object named TargetMongtay, it marks that target
 * done, reveals the target's second child, removes the matching hint from the item's ShowHelpMulti
 * list, and resets and hides the item.
 */
using UnityEngine;

public class DrapBammongtay : MonoBehaviour {

	public DrapItem myDrap;
	public Collider2D[] Target;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.timeScale == 0)
			{ return;}
		
	}
	
	void OnTriggerEnter2D( Collider2D other)
	{
		if(other.gameObject.name == "TargetMongtay")
		{
			// The rename and the disabled collider make each target count once, since later
			// contacts no longer match the name.
			other.gameObject.name = "TargetMongtay_Done";
			
			other.collider2D.enabled = false;
			
			other.transform.GetChild(1).gameObject.SetActive(true);
			
			// Hints are matched by reference to the target's first child; a matched entry is
			// hidden and set to null, and null entries are skipped on later passes.
			for(int i=0;i<myDrap.GetComponent<ShowHelpMulti>().HelpEnds.Length;i++)
			{
				if(myDrap.GetComponent<ShowHelpMulti>().HelpEnds[i] != null && myDrap.GetComponent<ShowHelpMulti>().HelpEnds[i].Equals(other.transform.GetChild(0).gameObject))
				{
					myDrap.GetComponent<ShowHelpMulti>().HelpEnds[i].SetActive(false);
					myDrap.GetComponent<ShowHelpMulti>().HelpEnds[i] = null;
				}
			}
			
			
			myDrap.GetComponent<DrapItem>().StopMove(false);
			myDrap.GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
			
			// Movement stops and the position resets before hiding, so the item is back at its
			// default place when shown again.
			myDrap.gameObject.SetActive(false);
		}
	}
}
