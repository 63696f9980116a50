/*
 * Applies powder while the dragged item overlaps Target. On each physics step of overlap it plays
 * the draw clip if none is playing, shows eff and calls GrPhan.FadeIn. Once FadeIn returns true,
 * the character smiles, the drag stops and resets without its move effect, a finish effect and
 * sound play, and NextItem becomes active. Leaving Target hides eff.
 */
using UnityEngine;

public class Phanmat : MonoBehaviour {

    public DrapItem myDrap;
    public Collider2D Target;
    public SoundEffect SoundPlay;
    public EffDoneAction effManger;
    public BubblesFaceManager GrPhan;
    public GameObject eff;
    public ActiveToPlay NextItem;
    public AudioClip audiodraw;

    public CharControl Char;
	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.Equals(Target))
        {
			PlayAudioDraw();
            eff.SetActive(true);				
            
            if(GrPhan.FadeIn())
            {
				Char.Smile();
            	eff.SetActive(false);
                //move position
                myDrap.GetComponent<DrapItem>().StopMove(true);
                //animator
                myDrap.GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
                effManger.CreatEff(Target.transform);
                SoundPlay.PlayAudioFinishAction();
                NextItem.Active();
            }
      
        }
    }
	void PlayAudioDraw()
	{
		
		// The isPlaying check keeps the repeated trigger calls from restarting the clip each time.
		if(PlayerPrefs.GetInt ("IsSound") == 0 && audiodraw != null && !audio.isPlaying)
		{
			audio.clip = audiodraw;
			audio.volume =1 ;
			audio.loop =false;
			audio.Play ();			
		}
	}
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.Equals(Target))
        {

            //animator				
			eff.SetActive(false);

        }
    }
   
}
