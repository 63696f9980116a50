/*
 * Each Cut drops the next Mongchan object by adding a gravity-driven Rigidbody2D, asks its
 * CustomKill to remove it and spawns effClone at its spot. DoneAction plays the finish sound and
 * effect, tells MyLayout's LayoutCatmong it is done, clones NPCCloneOJ if set and destroys this
 * object.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class ActionCatmongL : MonoBehaviour {
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public Transform effTransform;
	public GameObject effClone;
	public AudioClip audioCut;
	public GameObject[] Mongchan;
	public GameObject MyLayout, NPCCloneOJ;
	/// <summary>
	/// Index of the next Mongchan entry to drop; it only ever increases.
	/// </summary>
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
		MyLayout.GetComponent<LayoutCatmong>().Done();
		if(NPCCloneOJ!=null)
		{
			GameObject cl=Instantiate(NPCCloneOJ,NPCCloneOJ.transform.position,Quaternion.identity) as GameObject;
			cl.SetActive(true);
		}
		Destroy(this.gameObject);
	}
	public void Cut()
	{
		Mongchan[index].AddComponent<Rigidbody2D>();
		Mongchan[index].GetComponent<Rigidbody2D>().gravityScale=1;
		Mongchan[index].GetComponent<CustomKill>().Call_destroy();
		index++;
		// index was advanced first, so index-1 is the entry just dropped.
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
