/*
 * Hands over a gift: ShowGift plays the finish sound and effect, shows Gift, sets animator state 1
 * and calls Next 1.5 seconds later. With NextChar set, Next activates it and tweens with
 * MoveToNewPosition(true); otherwise it tweens with false and calls FinishScreen.Finish one second
 * later.
 */
using UnityEngine;

public class ReceiveGift : MonoBehaviour {
    public GameObject Gift;
    public SoundEffect SoundPlay;
    public EffDoneAction effManager;

    public GameObject NextChar;
    public FinishScreen finishsc;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public  void ShowGift()
    {
        SoundPlay.PlayAudioFinishAction();
        effManager.CreatEff(Gift.transform);
        Gift.SetActive(true);
		GetComponent<Animator> ().SetInteger ("state",1);
        Invoke("Next", 1.5f);
    }
    void Next()
    {
		GetComponent<Animator> ().SetInteger ("state",0);
        //active char and move char
		if(NextChar != null)
		{
			NextChar.SetActive(true);
			GetComponent<TweenManager>().MoveToNewPosition(true);
		}
		else
		{
			GetComponent<TweenManager>().MoveToNewPosition(false);
			Invoke ("finish",1);
		}
    }

    void finish()
    {
        finishsc.Finish();
    }
}
