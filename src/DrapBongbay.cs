/*
 * When the dragged piece touches its matching Target, it locks the piece, plays feedback and
 * reveals the target. A non-final piece hands play to NextItem and removes itself, while the final
 * one retracts the GUI and shows the finish screen two seconds later.
 */
using UnityEngine;

public class DrapBongbay : MonoBehaviour {
	public Collider2D Target;//đĩa tương ứng
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public GameObject NPCCloneOJ;
	public ActiveToPlay NextItem;
	public bool IsFinish;
	public GameObject mygui;
	public FinishScreen finishsc;
	void Start() {
	
	}
	void Update() {
	
	}

	void OnTriggerEnter2D (Collider2D other)//nếu check xúc xắc chạm đĩa
	{
		if(other.Equals(Target))//nếu là đĩa đúng
		{
			GetComponent<DrapItem>().StopMove(true);
			SoundPlay.PlayAudioFinishAction();
			effManager.CreatEff(Target.transform);
			Target.collider2D.enabled=false;
			Target.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
			Target.GetComponent<Animator>().enabled=true;
			Target.gameObject.SetActive(true);
			if(NPCCloneOJ!=null)
			{
				GameObject npc=Instantiate(NPCCloneOJ,NPCCloneOJ.transform.position,Quaternion.identity) as GameObject;
				npc.SetActive(true);
			}

			if(!IsFinish)
			{
				NextItem.Active();
				Destroy(this.gameObject);

			}
			else
			{
				mygui.GetComponent<TweenManager>().MoveBackPositionDefault(false);
				// The piece is parked off screen instead of destroyed, because destroying it would
				// cancel the pending Finish call.
				gameObject.transform.position=new Vector3(1000,1000,0);
				Invoke("Finish",2f);
				

			}

				
		}
				
	}

	void Finish()
	{
		finishsc.Finish();
		Destroy(mygui.gameObject);
		
	}

}
