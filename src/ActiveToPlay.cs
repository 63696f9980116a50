/*
 * Switches an item into its playable state when Active is called, unless time is paused with a
 * zero time scale. Active shows the optional Help object and can ask GetLocalPosToUseDrap to
 * record positions. It sets any Image or SpriteRenderer to opaque white, enables the 2D collider,
 * can drive the Animator to StateAnimatorActive, and plays audio_active. Start can play audioAwake
 * once, and both clips sound only when the IsSound preference is 0.
 */
using UnityEngine;
[RequireComponent(typeof(AudioSource))]
public class ActiveToPlay : MonoBehaviour {
	public GameObject Help;
    public bool ActiveAnimator;
    public int StateAnimatorActive;
    public bool IsGetLocal;
	public bool IsPlayAudioAwake;
	public AudioClip audioAwake;
	public AudioClip audio_active;

    /// <summary>
    /// Captured in Awake, before Start or any Active call runs.
    /// </summary>
    private Vector3 PosDefault;

	void Awake(){
		PosDefault = transform.position;	
	}
	
    public void PlayAudioAwake()
    {
		if(PlayerPrefs.GetInt ("IsSound") == 0 && audioAwake != null)
		{
			audio.clip = audioAwake;
			audio.loop =false;
			audio.Play ();
		}
    }
	void PlayAudioActiveItem()
	{
		if(PlayerPrefs.GetInt ("IsSound") == 0  && audio_active != null)
		{
			audio.clip = audio_active;
			audio.loop =false;
			audio.Play ();
		}
	}
	void Fall()
	{
		if(Time.timeScale == 0)
			return ;
	}
	// Use this for initialization
	void Start () {
		if(IsPlayAudioAwake )
    	{
		PlayAudioAwake ();
    	}
	}
	// Update is called once per frame
	void Update () {
	
	}
    public void Active()
    {
		if(Time.timeScale == 0)
			return ;
        if (Help != null)
        {
            Help.SetActive(true);
        }
        if (IsGetLocal && GetComponent<GetLocalPosToUseDrap>() !=null)
        {
            GetComponent<GetLocalPosToUseDrap>().GetLocal();
        }
        if(GetComponent<UnityEngine.UI.Image>() != null)
        {
            // White with alpha 1 draws the graphic in its own colours at full opacity.
            GetComponent<UnityEngine.UI.Image>().color=new Color(1,1,1,1);
            }
        if(GetComponent<SpriteRenderer>() != null)
        {
            GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
        }
        if(collider2D != null)
        {
            collider2D.enabled=true;
            }
        if (ActiveAnimator && GetComponent<Animator>() != null)
        {
            GetComponent<Animator>().enabled = true;
            GetComponent<Animator>().SetInteger("state", StateAnimatorActive);
        }
		this.PlayAudioActiveItem ();
	}
	
}
