/*
 * Loops audioeff from Start; Done stops it, shows MyItem, plays the finish sound and effect at
 * effTransform, activates NextItem and destroys this object.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class Binhxit : MonoBehaviour {
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public Transform effTransform;
	public ActiveToPlay NextItem;
	public GameObject MyItem;
	public AudioClip audioeff;
	// Use this for initialization
	void Start () {
		PlayAudio();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void PlayAudio()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audioeff!=null)
			{
				// Skipped while the source is already playing, so a repeat call neither restarts
				// nor swaps the looping clip.
				if(!GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().clip=audioeff;
					GetComponent<AudioSource>().volume=1;
					GetComponent<AudioSource>().loop=true;
					GetComponent<AudioSource>().Play();
				}
			}
		}
	}
	public void Done()
	{
		GetComponent<AudioSource>().Stop();
		MyItem.SetActive(true);
		SoundPlay.PlayAudioFinishAction();
		effManager.CreatEff(effTransform);
		NextItem.Active();
		Destroy(this.gameObject);
	}
}
