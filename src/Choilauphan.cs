/*
 * While this object's trigger overlaps Target, it plays a cleaning sound, shows eff and fades
 * GrPhan by one step per physics step. When GrPhan has no children left it resets the dragged
 * item, plays the finish sound and effect at Target, activates NextItem and destroys GrPhan;
 * leaving Target hides eff.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class Choilauphan : MonoBehaviour {
	public DrapItem myDrap;
	public Collider2D Target;
	public SoundEffect SoundPlay;
	public EffDoneAction effManger;
	public BubblesFaceManager GrPhan;
	public GameObject eff;
	public AudioClip audioClean;
	public ActiveToPlay NextItem;
	// Use this for initialization
	void Start () {

		
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
	void OnTriggerStay2D(Collider2D other)
	{
		// Equals compares the Collider2D object itself, so only that exact collider counts.
		if(other.Equals(Target))
		{
			
			PlayAudioClean();
			eff.SetActive(true);
			if(GrPhan.FadeOut())
			{
				
				eff.SetActive(false);
				myDrap.GetComponent<DrapItem>().StopMove(true);
				myDrap.GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
				effManger.CreatEff(Target.transform);
				SoundPlay.PlayAudioFinishAction();
				NextItem.Active();
				Destroy(GrPhan.gameObject);
			}
		}
	}
	void PlayAudioClean()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(audioClean!=null)
			{
				if(!GetComponent<AudioSource>().isPlaying)
				{
					GetComponent<AudioSource>().clip=audioClean;
					GetComponent<AudioSource>().volume=1;
					GetComponent<AudioSource>().loop=false;
					GetComponent<AudioSource>().Play();
				}
			}
		}
	}
	void OnTriggerExit2D(Collider2D other)
	{
		if(other.Equals(Target))
		{
			eff.SetActive(false);
		}
	}
}
