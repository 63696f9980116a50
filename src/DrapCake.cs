using UnityEngine;

public class DrapCake : MonoBehaviour {
	public Collider2D Target;
	public ActiveToPlay NextItem;
	public bool IsFinish;
	public GameObject CurrentGui,NextGui;
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public Cake cake;
	public GameObject Vongsang;

	public GameObject NPCCloneOJ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	void OnTriggerEnter2D (Collider2D other)//nếu check xúc xắc chạm đĩa
	{
		if(other.Equals(Target))//nếu là đĩa đúng
		{

			// Random.Range with ints excludes the upper bound, so ran is 0, 1 or 2, and Rung runs
			// in two of three matches.
			int ran=Random.Range(0,3);
			if(ran<=1)
				if(cake!=null)
			{
				cake.Rung();
			}
			// With Target disabled, a later touch cannot trigger this match again.
			Target.enabled=false;//tắt collider check chạm
			GetComponent<DrapItem>().StopMove(true);//không cho rê đĩa nữa
			transform.GetChild(0).gameObject.SetActive(false);//tắt cái chim giống đĩa của hộp sữa
			SoundPlay.PlayAudioFinishAction();
			effManager.CreatEff(Target.transform);
			Target.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);//trả lại màu đĩa trong hộp sữa
			Target.gameObject.SetActive(true);//bật đĩa trong hộp sữa

			if(!IsFinish)//check kết thúc thì di chuyển đến đĩa tiếp theo
			{
				NextItem.Active();
				Destroy(gameObject);

			}
			else
			{
				if(NPCCloneOJ!=null)
				{
					GameObject npc=Instantiate(NPCCloneOJ,NPCCloneOJ.transform.position,Quaternion.identity) as GameObject;
					npc.SetActive(true);
				}
				// Without Vongsang, the next GUI opens at once. With it, the cake animator stops,
				// Vongsang shows for 3 seconds, and then Next runs.
				if(Vongsang==null)
				{
					Next();
				}
				else
				{
					cake.GetComponent<Animator>().enabled=false;
					Vongsang.SetActive(true);
					Invoke("Next",3);
				}
				//hết game
			}
			
			
		}
		
	}

	void Next()
	{
		if(Vongsang!=null)
		{
			Vongsang.SetActive(false);
		}
		
		NextGui.SetActive(true);
		if(NextGui.GetComponent<Gui1_lv9>()!=null)
		{
			NextGui.GetComponent<Gui1_lv9>().Show();
		}
		CurrentGui.GetComponent<TweenManager>().MoveBackPositionDefault(true);
		// This item is destroyed last, after NextGui is shown and CurrentGui starts moving back.
		Destroy(this.gameObject);
	}


}
