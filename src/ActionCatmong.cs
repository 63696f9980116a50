/*
 * Plays a looping sound from Start; Done stops it, spawns effMongtayroi at Parent, shows myItem
 * and destroys Parent. If an active object named TargetMongtay exists, myItem's ActiveToPlay is
 * activated; otherwise the step ends with the finish sound, the done effect and NextItem.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class ActionCatmong : MonoBehaviour {
	public GameObject myItem;
	public AudioClip audioeff;
	public GameObject effMongtayroi, Parent;
	public EffDoneAction effManager;
	public SoundEffect SoundPlay;
	public Transform effTransform;
	public ActiveToPlay NextItem;
	void PlayAudio()
	{
		// Plays only when IsSound is 0, which is also what GetInt returns for a missing key.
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
	void Start () {
		PlayAudio();
	}
	
	void Done()
	{
		GetComponent<AudioSource>().Stop();
		Instantiate(effMongtayroi,Parent.transform.position,Quaternion.identity);
		myItem.SetActive(true);
		if(GameObject.Find("TargetMongtay")!=null)
			myItem.GetComponent<ActiveToPlay>().Active();
		else
		{
			SoundPlay.PlayAudioFinishAction();
			effManager.CreatEff(effTransform.transform);
			NextItem.Active();
	}
		Destroy(Parent.gameObject);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
