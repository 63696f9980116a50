/*
 * Wiping a stain object named "chikhau" fades it on each physics contact until it is destroyed.
 * Update then sees that no such object remains, resets the wiping tool and, two seconds later,
 * reports item 1 or item 2 as done, depending on IsFinish.
 */
using UnityEngine;

public class DrapKimkhau : MonoBehaviour {

	public DrapItem myDrap;
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public Transform effTransform;
	public Control2 control;
	public bool IsFinish;
	public AudioClip audioCleanDone;
	bool Check;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Check)
		if( GameObject.Find("chikhau")==null)//chùi hết chì khậu
		{
			Check=false;
			myDrap.GetComponent<Animator>().SetInteger("state",0);
			myDrap.GetComponent<Animator>().enabled=false;
			myDrap.StopMove(true);
			myDrap.SetPosDefault_NotMoveEff();
			SoundPlay.PlayAudioFinishAction();
			effManager.CreatEff(effTransform);
			Invoke("Next",2);
			
		}
	}
	void Next()
	{
		if(! IsFinish)
		{
			control.ShowDoneItem1();
		}
		else
		{
			control.ShowDoneItem2();
		}
	}

	void PlayAudioCleanDone()
	{
		// Sound plays only when IsSound is 0, which is also the value GetInt returns for a key
		// that was never saved.
		if(PlayerPrefs.GetInt("IsSound")==0)
		if(audioCleanDone!=null)
		{
			if(!audio.isPlaying)
			{
				audio.clip = audioCleanDone;
				audio.volume = 1;
				audio.loop = false;
				audio.Play();
			}
			
		}
	}

	void OnTriggerStay2D (Collider2D other)
	{
		if(other.gameObject.name=="chikhau")
		{
			PlayAudioCleanDone();
			Check=true;
			myDrap.GetComponent<Animator>().enabled=true;
			myDrap.GetComponent<Animator>().SetInteger("state",1);
			Color c=other.GetComponent<SpriteRenderer>().color;
			other.GetComponent<SpriteRenderer>().color=new Color( c.r, c.g,  c.b, c.a-0.1f);
			// Alpha is read before the 0.1 fade, so starting from full opacity the object goes at
			// about the sixth contact.
			if(c.a<=0.5f)
			{
				Destroy(other.gameObject);
			}
			
		}
	}
}
