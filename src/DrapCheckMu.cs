/*
 * Drops the dragged item onto its matching Target: the item's own sprite is hidden and the
 * target's sprite is shown in its place, with an optional shake and an effect. Non-final drops
 * play the sound and pass control to NextItem. The final drop either runs Next at once or first
 * spawns an NPC copy and waits two seconds.
 */
using UnityEngine;

public class DrapCheckMu : MonoBehaviour {
	public Collider2D Target;
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public DrapItem myDrap;
	public ActiveToPlay NextItem;
	public bool IsFinish;
	public GameObject[] OJKill,OJActive;
	public Cake mu;
	public GameObject NPC_Clone;
	GameObject g;
	// Use this for initialization
	void Start() {
	
	}
	
	// Update is called once per frame
	void Update() {
	
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if(other.Equals(Target))
		{
			myDrap.StopMove(true);
			(myDrap.GetComponent<SpriteRenderer>()).enabled=false;
			// Disabling the target's collider stops repeat hits.
			Target.enabled=false;
			(Target.GetComponent<SpriteRenderer>()).enabled=true;
			if(mu!=null)
			{
				mu.Rung();
			}
			effManager.CreatEff(Target.transform);
			if(!IsFinish)
			{
				SoundPlay.PlayAudioFinishAction();
				NextItem.Active();
				Destroy(myDrap.gameObject);
			}
			else
			{
				if(NPC_Clone==null)
				Next();
				else
				{
					g=Instantiate(NPC_Clone,NPC_Clone.transform.position,Quaternion.identity) as GameObject ;
			        g.SetActive(true);
			        Invoke("Next",2);
				}
			}
			
		}
		
	}

	void Next()
	{
		for(int i=0;i<OJActive.Length;i++)
		{
			OJActive[i].SetActive(true);
			
		}
		for(int i=0;i<OJKill.Length;i++)
		{
			Destroy(OJKill[i].gameObject);
			
		}
		
		
		
	}
	
}
