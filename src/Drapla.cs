/*
 * Tracks one dragged object hitting two targets in either order. Each first hit reveals that
 * target and clears its help marker, and the Done flags stop repeat hits from counting. Once both
 * are hit, the object is parked, and the finish screen follows about seven seconds later, after a
 * zoom, a smile and falling targets.
 */
using UnityEngine;

public class Drapla : MonoBehaviour {
	public Collider2D Target1;
	public Collider2D Target2;
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public FinishScreen Finish;
	public CharControl Char;
	public Zoom_lv1 zoom;

	bool Done1,Done2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if(other.Equals(Target1)&& ! Done1)
		{
			(Target1.GetComponent<SpriteRenderer>()).enabled=true;
			GetComponent<ShowHelpMulti>().HelpEnds[0].SetActive(false);
			GetComponent<ShowHelpMulti>().HelpEnds[0]=null;
			Done1=true;
			CheckDone();
		}
		if(other.Equals(Target2)&& !Done2)
		{
			(Target2.GetComponent<SpriteRenderer>()).enabled=true;
			GetComponent<ShowHelpMulti>().HelpEnds[1].SetActive(false);
			GetComponent<ShowHelpMulti>().HelpEnds[1]=null;
			Done2=true;
			CheckDone();
		}
	}

	void CheckDone()
	{
		if(Done1 && Done2)
		{
			GetComponent<DrapItem>().StopMove(true);
			GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
			Invoke("Done",4);
		}
	}

	void Done()
	{
		zoom.ZoomIn();
		Char.Smile();
		SoundPlay.PlayAudioFinishAction();
		effManager.CreatEff(Target1.transform);
		effManager.CreatEff(Target2.transform);
		// A gravity scale of 1 lets physics pull both targets down.
		Target1.rigidbody2D.gravityScale=1;
		Target2.rigidbody2D.gravityScale=1;
		Target1.gameObject.GetComponent<CustomKill>().Call_destroy();
		Target2.gameObject.GetComponent<CustomKill>().Call_destroy();
		
		Invoke("Next",3);
	}

	void Next()
	{
		Finish.Finish();
	}
}
