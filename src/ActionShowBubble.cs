/*
 * Reveals bubble objects one per ShowBubble call, playing an optional clip when the IsSound
 * preference is 0. Done or Done_NoActive then shows myItem and NextItem, plays the finish sound,
 * spawns an effect at effTransform and destroys this object; only Done also calls Active on a
 * NextItem that has ActiveToPlay.
 */
using UnityEngine;

public class ActionShowBubble : MonoBehaviour {

    public GameObject[] Bubbles;
    public AudioClip audioeff;

    public GameObject myItem;
    public SoundEffect SoundPlay;
    public EffDoneAction effManager;
    public Transform effTransform;
    public GameObject NextItem;
    /// <summary>
    /// Next bubble to reveal; each ShowBubble call moves it on by one, so calls must stay below
    /// Bubbles.Length.
    /// </summary>
    int index = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void ShowBubble()
    {
    if(PlayerPrefs.GetInt ("IsSound") == 0 && audioeff != null)
		{
			audio.clip = audioeff;
			audio.volume =1 ;
			audio.loop =false;
			audio.Play ();
		}
	
        Bubbles[index].SetActive(true);
        index++;
		
    }

	
    public void Done()
    {
        myItem.SetActive(true);
		if(NextItem != null)
        {        	
			NextItem.SetActive(true);
			if(NextItem.GetComponent<ActiveToPlay>() != null)
				NextItem.GetComponent<ActiveToPlay>().Active();
		}
        SoundPlay.PlayAudioFinishAction();
        effManager.CreatEff(effTransform.transform);
		Destroy (this.gameObject);
     }

	public void Done_NoActive()
	{
		myItem.SetActive(true);
		if(NextItem != null)
		{
			NextItem.SetActive(true);
		}
		SoundPlay.PlayAudioFinishAction();
		effManager.CreatEff(effTransform.transform);
		Destroy (this.gameObject);
	}
}
