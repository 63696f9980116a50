/*
 * A piece follows the mouse and, on release, either sticks to Target when it overlaps it or
 * destroys itself. Overlap is tracked by the trigger enter and exit callbacks, and a zero
 * timeScale freezes it.
 */
using UnityEngine;

public class DrapLongvu : MonoBehaviour {
	public Collider2D Target;
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	bool Overlap;
	bool EnableMove=true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.timeScale==0)return;
		if(EnableMove)
		{
			Vector3 v = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			transform.position = new Vector3(v.x,v.y,transform.position.z);
		}
		if(Input.GetMouseButtonUp(0))
		if(EnableMove)
		{
			if(Overlap)
			{
				if(SoundPlay!=null)
				{
					SoundPlay.PlayAudioFinishAction();
					// Removing the component makes the null check skip the sound on any later
					// drop, and the same holds for the effect below.
					Destroy(SoundPlay);
				}
				
				if(effManager!=null)
				{
					effManager.CreatEff(transform);
					Destroy(effManager);
				}
				
				EnableMove=false;
				transform.parent=Target.transform;
				GetComponent<SpriteRenderer>().sortingLayerName="Default";
				GetComponent<SpriteRenderer>().sortingOrder=1;
				
			}
			else
			{
				Destroy(gameObject);
			}
			
		}
		
	
	}
	void OnMouseDown()
	{
		if(Time.timeScale==0)return;
		EnableMove=true;
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		
		
		if(other.Equals(Target))
		{
			
			Overlap=true;
		}
		
	}
	
	void OnTriggerExit2D (Collider2D other)
	{
		
		
		if(other.Equals(Target))
		{
			
			Overlap=false;
		}
		
	}
}
