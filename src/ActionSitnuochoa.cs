/*
 * Runs a timed step: Start loops audioeff and schedules Kill 5.9 seconds later, which stops the
 * sound, plays the finish sound and effect, enables myItem's Collider2D and destroys this object.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class ActionSitnuochoa : MonoBehaviour {
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public Transform effTransform;
	public GameObject myItem;
	public AudioClip audioeff;
	public void PlayAudio()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audioeff!=null)
			{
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
	// Use this for initialization
	void Start () {
		PlayAudio();
		// Invoke finds Kill by name, so renaming the method would stop it being called.
		Invoke("Kill",5.9f);
		
	}
	
	void Kill()
	{
		GetComponent<AudioSource>().Stop();
		SoundPlay.PlayAudioFinishAction();
		effManager.CreatEff(effTransform);
		myItem.GetComponent<Collider2D>().enabled=true;
		Destroy(this.gameObject);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
