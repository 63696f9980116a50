/*
 * While this trigger overlaps Target, Bubbles fades by one step per physics step; once it is
 * empty, the dragged item is stopped and reset, the finish effect and sound play, Char smiles, and
 * 0.5 seconds later Next shows NextGr and destroys CurrGr.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class CleanBubbles_lv1 : MonoBehaviour {
	public DrapItem myDrap;
	public Collider2D Target;
	public SoundEffect SoundPlay;
	public EffDoneAction effManger;
	public BubblesFaceManager Bubbles;
	public GameObject CurrGr, NextGr;
	public CharControl Char;
	// Use this for initialization
	void Start () {

		
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
	void OnTriggerStay2D(Collider2D other)
	{
		if(other.Equals(Target))
		{
			
			if(Bubbles.FadeOut())
			{
				
				myDrap.GetComponent<DrapItem>().StopMove(true);
				myDrap.GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
				effManger.CreatEff(Target.transform);
				SoundPlay.PlayAudioFinishAction();
				Destroy(Bubbles.gameObject);
				Char.Smile();
				Invoke("Next",0.5f);
			}
		}
	}
	void Next()
	{
		NextGr.SetActive(true);
		Destroy(CurrGr.gameObject);
	}
}
