/*
 * Moves Keo along the PosElement waypoints with HOTween and then ends the cut. Start snaps Keo to
 * the first waypoint, starts the looping clip and calls Move, and each tween's completion callback
 * calls Move again until the last waypoint. At that point the loop stops, Keo hides, every VaiKill
 * object gets gravity and is told to destroy itself, and DrapKeo.NextAction continues.
 */
using UnityEngine;
using Holoville.HOTween;

public class KeoMove : MonoBehaviour {
	public Transform[] PosElement;
	public float[] timemove;
	public GameObject Keo;
	public GameObject[] VaiKill;
	public GameObject myItem;
    public SoundEffect SoundPlay;
    public EffDoneAction EffManager;
    private int indexPos = 0;
    public AudioClip audioeff;
	// Use this for initialization
	void Start () {		
		Keo.transform.position = PosElement[indexPos].position;
		Keo.transform.rotation = PosElement[indexPos].rotation;
		Move();
		this.PlayAudioCat();
	}

	public void PlayAudioCat()
	{
		audio.Stop();
		if(PlayerPrefs.GetInt ("IsSound") == 0 && audioeff != null)
		{
			audio.clip = audioeff;
			audio.volume =1 ;
			audio.loop =true;
			audio.Play ();
		}
	}
	
	// Update is called once per frame
	void Update () {
			
	}
	
	void Move()
	{
		if(indexPos <PosElement.Length -1)
		{
			indexPos++;
			TweenParms parms = new TweenParms().Prop("position",PosElement[indexPos].transform.position).Prop("rotation",PosElement[indexPos].transform.rotation.eulerAngles
			                                                                                                  );
			// timemove is read per segment: with three waypoints, timemove[0] times hop 0 to 1 and
			// timemove[1] times hop 1 to 2.
			HOTween.To(Keo.transform,timemove[indexPos -1],parms).ApplyCallback(CallbackType.OnComplete,Move); 
			
		}
		else
		{
            audio.Stop();
            SoundPlay.PlayAudioFinishAction();
            EffManager.CreatEff(VaiKill[0].gameObject.transform);
			Keo.SetActive(false);
			for(int i =0 ;i<VaiKill.Length;i++)
			{
				VaiKill[i].rigidbody2D.gravityScale =1;	
				VaiKill[i].GetComponent<CustomKill>().Call_destroy();
			}
			myItem.GetComponent<DrapKeo>().NextAction();
		}
	}
}
