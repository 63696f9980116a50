using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class Bongbay : MonoBehaviour {
	public SoundEffect SoundPlay;
	public EffDoneAction EffManager;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Plays the finish sound and effect at this balloon, then tweens it to its new position. The
	/// balloon is not destroyed here.
	/// </summary>
	void Done()
	{
		SoundPlay.PlayAudioFinishAction();
		EffManager.CreatEff(this.transform);
		GetComponent<TweenManager>().MoveToNewPosition(true);
	}
}
