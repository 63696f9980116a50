/*
 * Moves a level on to its next group of objects, or to the finish screen when IsFinish is set.
 * When Vongsang exists, ShowEffDone plays the star clip, shows Vongsang, scales CurrentItem to 1.1
 * over one second and calls Next three seconds later; otherwise it calls Next at once. Next
 * activates every NextGr object or calls FinishScreen.Finish, and destroys every CurrGr object.
 */
using UnityEngine;
using Holoville.HOTween;

public class NextGUI : MonoBehaviour {
	public GameObject[] NextGr;
	public GameObject[] CurrGr;
	public bool IsFinish;
	public bool IsShowEffDone;
	public FinishScreen finishsc;
	public GameObject Vongsang;
	public GameObject CurrentItem;

	public AudioClip audiostar;
	// Use this for initialization
	void Start () {
	
	}
	void Update () {
		
	}
	public void PlayAudioStar()
	{
		if(PlayerPrefs.GetInt ("IsSound") == 0 && audiostar != null)
		{
			audio.clip = audiostar;
			audio.volume =1 ;
			audio.loop =false;
			audio.Play ();
		}
	}
    void ShowEffDone()
    {

		if(Vongsang != null)
		{
			PlayAudioStar();
			Vongsang.SetActive(true);
			TweenParms parms = new TweenParms().Prop("localScale",new Vector3(1.1f,1.1f,1));
			HOTween.To(CurrentItem.transform,1,parms);
			Invoke("Next",3);
		}
		else
			Next ();


    }
    void Next()
    {      
        if (!IsFinish)
        {
            for (int i = 0; i < NextGr.Length; i++)
            {
                NextGr[i].SetActive(true);
            }
            for (int i = 0; i < CurrGr.Length; i++)
            {
                Destroy(CurrGr[i].gameObject);
            }
        }
        else
        {
            finishsc.Finish();
            for (int i = 0; i < CurrGr.Length; i++)
            {
                Destroy(CurrGr[i].gameObject);
            }
        }
    }
	void NextItem()
	{
		
	}

}
