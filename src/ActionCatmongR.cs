/*
 * Cut drops Mongchan entries in order, each through an added gravity Rigidbody2D, its CustomKill
 * and an effClone spawned at its position. DoneAction plays the finish sound and effect, then
 * hands myItem its next job before destroying this object.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class ActionCatmongR : MonoBehaviour {
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public Transform effTransform;
	public GameObject effClone;
	public AudioClip audioCut;
	public GameObject[] Mongchan;
	public GameObject myItem, NextHelp, NextTargetForMyItem, NextAction;
	private int index=0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void DoneAction()
	{
		SoundPlay.PlayAudioFinishAction();
		effManager.CreatEff(effTransform);
		myItem.SetActive(true);
		// Re-points myItem: its Help2, its DrapToShowAction Target (the collider of
		// NextTargetForMyItem) and its MyAction are set to the next step's objects, so the same
		// item serves again.
		myItem.GetComponent<DrapItem>().Help2=NextHelp;
		myItem.GetComponent<ActiveToPlay>().Active();
		
		myItem.GetComponent<DrapToShowAction>().Target=NextTargetForMyItem.GetComponent<Collider2D>();
		myItem.GetComponent<DrapToShowAction>().MyAction=NextAction;
		Destroy(this.gameObject);
	}
	public void Cut()
	{
		Mongchan[index].AddComponent<Rigidbody2D>();
		Mongchan[index].GetComponent<Rigidbody2D>().gravityScale=1;
		Mongchan[index].GetComponent<CustomKill>().Call_destroy();
		index++;
		// index-1 is the entry just dropped, since index was advanced first.
		Instantiate(effClone,Mongchan[index-1].transform.position,Quaternion.identity);
		
	}
	public void StopAudioCut()
	{
		GetComponent<AudioSource>().Stop();
	}
	public void PlayAudioCut()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audioCut!=null)
			{
				if(!GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().clip=audioCut;
					GetComponent<AudioSource>().volume=1;
					GetComponent<AudioSource>().loop=true;
					GetComponent<AudioSource>().Play();
				}
			}
		}
	}
}
