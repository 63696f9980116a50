/*
 * While its trigger overlaps an object named TocClean, that object loses 0.013 alpha per physics
 * step while a one-shot sound plays, and at 0.3 or below it is destroyed. Update then waits until
 * no such object is found and runs Done, which ends the step and activates Item5 and NextItem.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class CLeanTocroi : MonoBehaviour {
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public Transform effTransform;
	public ActiveToPlay NextItem;
	public AudioClip audioeff;
	public CharControl charctr;
	private bool Check=false;
	public GameObject Item5;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.timeScale==0)
			return;
		// Find sees any active object with that name, so Done waits until every TocClean is gone.
		if(Check)
		if(GameObject.Find("TocClean")==null)
		{
			Check=false;
			Done();
		}	
	}
	void Done()
	{
		charctr.Smile();
		GetComponent<AudioSource>().Stop();
		SoundPlay.PlayAudioFinishAction();
		GetComponent<DrapItem>().StopMove(false);
		GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
		effManager.CreatEff(effTransform);
		Item5.SetActive(true);
		if(NextItem!=null)
			NextItem.Active();
		Destroy(this.gameObject);
	}
	void PlayAudio()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audioeff!=null)
			{
				if(!GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().clip=audioeff;
					GetComponent<AudioSource>().volume=1;
					GetComponent<AudioSource>().loop=false;
					GetComponent<AudioSource>().Play();
				}
			}
		}
	}
	void OnTriggerStay2D(Collider2D other ){
		
		
		if(other.gameObject.name=="TocClean")
		{
			Check=true;
			PlayAudio();
			Color c=other.GetComponent<SpriteRenderer>().color;
			other.GetComponent<SpriteRenderer>().color=new Color(c.r,c.g,c.b,c.a-0.013f);
			// c holds the alpha from before this step's decrease, so from 1 the object is
			// destroyed on the 55th step.
			if(c.a<=0.3f)
				Destroy(other.gameObject);
		}
		
		
	}
}
