/*
 * Plays a talking intro: BeginTalk shows the text, and Talk loops the NPC's talk animation, plays
 * the clip and schedules TalkDone after the clip's length. TalkDone sets the NPC back to standing,
 * tweens it back and hides the text. One second later CloseIntro shows NextGUI and destroys the
 * intro group.
 */
using UnityEngine;

public class Lv5_intro : MonoBehaviour {
	public AudioClip audio_intro;
	public GameObject TextIntro;
	public GameObject NPC;
	public GameObject GrIntro;
	public GameObject NextGUI;
	// Use this for initialization
	void Start () {
	
	}
	void BeginTalk()
	{
		TextIntro.SetActive (true);
	}
	void Talk()
	{
		NPC.GetComponent<SkeletonAnimation> ().AnimationName = "talk";
		NPC.GetComponent<SkeletonAnimation> ().loop = true;
		NPC.GetComponent<SkeletonAnimation> ().Reset ();
		if(PlayerPrefs.GetInt ("IsSound") == 0 && audio_intro != null)
		{
			audio.clip = audio_intro;
			audio.volume =1 ;
			audio.loop =false;
			audio.Play ();	
		}
		Invoke("TalkDone",audio_intro.length);
	}

	void TalkDone()
	{
		NPC.GetComponent<SkeletonAnimation> ().AnimationName = "stand";
		NPC.GetComponent<SkeletonAnimation> ().loop = true;
		NPC.GetComponent<SkeletonAnimation> ().Reset ();
		NPC.GetComponent<TweenManager> ().MoveBackPositionDefault (true);
		TextIntro.SetActive (false);
		Invoke ("CloseIntro", 1f);
	}
	void CloseIntro()
	{
		NextGUI.SetActive (true);
		Destroy (GrIntro);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
