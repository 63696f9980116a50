/*
 * Runs a four-balloon round: each CreatBong call spawns a balloon copy with its own sprite, sets
 * BomAni's state to 1 and loops a sound, and RunPrefab ends that cycle 3 seconds later. After the
 * fourth balloon RunPrefab schedules CheckDone, which clones NPCCloneOJ and tweens CurrentGui and
 * this object back, and 3 seconds later DoneScreen moves the camera and shows gui6. From the
 * fourth tap to DoneScreen takes 3 + 1 + 3 = 7 seconds.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class Bombong : MonoBehaviour {
	public ActiveToPlay IconBongbay;
	public Animator BomAni;
	public GameObject BongbayPrefab;
	public Sprite[] imgsClone;
	public GameObject CurrentGui, NPCCloneOJ, gui6;
	public Transform MainCam;
	public AudioClip audiobombong;
	private int CountBongbay=0;
	public bool IsRunning=false;
	private GameObject g;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void ActiveIconbongbay()
	{
		IconBongbay.Active();
	}
	void PlayAudioBombong()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audiobombong!=null)
			{
				// Unlike the other sound helpers here, this one does not check isPlaying, so each
				// call restarts the clip.
				GetComponent<AudioSource>().clip=audiobombong;
				GetComponent<AudioSource>().loop=true;
				GetComponent<AudioSource>().Play();
			}
		}
	}
	void CheckDone()
	{
		
		if(CountBongbay>=4)
		{		
			if(NPCCloneOJ!=null)
			{
				GameObject cl=Instantiate(NPCCloneOJ,NPCCloneOJ.transform.position,Quaternion.identity) as GameObject;
				cl.SetActive(true);
			}
			// IsRunning is already true here; setting it again keeps every CreatBong call blocked
			// until DoneScreen destroys this object.
			IsRunning=true;
			CurrentGui.GetComponent<TweenManager>().MoveBackPositionDefault(true);
			GetComponent<TweenManager>().MoveBackPositionDefault(false);
			Invoke("DoneScreen",3f);
		}
		
	}
	void DoneScreen()
	{
		MainCam.position+=new Vector3(10,0,0);
		gui6.SetActive(true);
		Destroy(this.gameObject);
	}
	/// <summary>
	/// IsRunning blocks a new balloon until RunPrefab clears it 3 s later; after the fourth it
	/// stays set. CountBongbay counts every balloon started, so repeated taps on one button also
	/// count toward four.
	/// </summary>
	public void CreatBong1()
	{
		if(!IsRunning)
		{
			CountBongbay++;
			BomAni.SetInteger("state",1);
			PlayAudioBombong();
			IsRunning=true;
			g=Instantiate(BongbayPrefab,BongbayPrefab.transform.position,Quaternion.identity)as GameObject;
			// imgsClone needs four sprites; CreatBong1 to 4 use indexes 0 to 3.
			g.GetComponent<SpriteRenderer>().sprite=imgsClone[0];
			g.SetActive(true);
			Invoke("RunPrefab",3f);
		}
	}
	public void CreatBong2()
	{
		if(!IsRunning)
		{
			CountBongbay++;
			BomAni.SetInteger("state",1);
			
			IsRunning=true;
			g=Instantiate(BongbayPrefab,BongbayPrefab.transform.position,Quaternion.identity)as GameObject;
			g.GetComponent<SpriteRenderer>().sprite=imgsClone[1];
			g.SetActive(true);
			PlayAudioBombong();
			Invoke("RunPrefab",3f);
		}
	}
	public void CreatBong3()
	{
		if(!IsRunning)
		{
			CountBongbay++;
			BomAni.SetInteger("state",1);
			
			IsRunning=true;
			g=Instantiate(BongbayPrefab,BongbayPrefab.transform.position,Quaternion.identity)as GameObject;
			g.GetComponent<SpriteRenderer>().sprite=imgsClone[2];
			g.SetActive(true);
			PlayAudioBombong();
			Invoke("RunPrefab",3f);
		}
	}
	public void CreatBong4()
	{
		if(!IsRunning)
		{
			CountBongbay++;
			BomAni.SetInteger("state",1);
			
			IsRunning=true;
			g=Instantiate(BongbayPrefab,BongbayPrefab.transform.position,Quaternion.identity)as GameObject;
			g.GetComponent<SpriteRenderer>().sprite=imgsClone[3];
			g.SetActive(true);
			PlayAudioBombong();
			Invoke("RunPrefab",3f);
		}
	}
	void RunPrefab()
	{
		GetComponent<AudioSource>().Stop();
		if(CountBongbay>=4)
		{
			Invoke("CheckDone",1f);
		}
		// From the fourth balloon on IsRunning stays true, so further CreatBong calls do nothing
		// while CheckDone is pending and after.
		IsRunning=CountBongbay>=4;
		BomAni.SetInteger("state",0);
	}
}
