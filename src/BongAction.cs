/*
 * Done sets DogAni's state to 1, plays the finish sound and effect, and schedules Finish 2 seconds
 * later, which calls FinishSc.Finish, resets the state to 0 and destroys this object. PlayAudio
 * plays audioeff once, not looped.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class BongAction : MonoBehaviour {
	public Animator DogAni;
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public Transform effTransform;
	public FinishScreen FinishSc;
	public AudioClip audioeff;
	// Use this for initialization
	void Start () {
	
	}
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
					GetComponent<AudioSource>().loop=false;
					GetComponent<AudioSource>().Play();
				}
			}
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
	public void Done()
	{
		DogAni.GetComponent<Animator>().SetInteger("state",1);
		SoundPlay.PlayAudioFinishAction();
		effManager.CreatEff(effTransform.transform);
		// Invoke by name; the 2 second delay lets DogAni's state-1 animation run before Finish
		// resets it.
		Invoke("Finish",2f);
	}
	void Finish()
	{
		FinishSc.Finish();
		DogAni.GetComponent<Animator>().SetInteger("state",0);
		Destroy(this.gameObject);
	}
}
