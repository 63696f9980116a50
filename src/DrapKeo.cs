/*
 * Steps one dragged piece through a sequence of drop targets, with indexAction picking the current
 * Target, Help and ActionKeo entry. A correct hit starts that step's action and hides the piece.
 * NextAction then moves on to the next target or, after the last step, returns the piece home and
 * runs Next two seconds later.
 */
using UnityEngine;

public class DrapKeo : MonoBehaviour {
	public Collider2D[] Target;
	public GameObject[] Help;
	public GameObject[] ActionKeo;//1 ps.create
	public GameObject NextKeo;
	public GameObject NextGrVai,CurrGrVai;
	public bool IsFinish;
	public ActiveToPlay NextItem;
	public GameObject GrButton,GrHand;
	public GameObject GrFrontInsideBack;
	int indexAction=0;
	// Use this for initialization
	void Awake () {
		GetComponent<DrapItem>().Help2=Help[0];
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if(other.Equals(Target[indexAction]))
		{
			ActionKeo[indexAction].SetActive(true);
			GetComponent<DrapItem>().StopMove(false);
			transform.position=Target[indexAction].transform.position;
			gameObject.SetActive(false);
		}
		
	}

	public void NextAction()
	{
		// With three ActionKeo entries, indices 0 and 1 advance and index 2 ends the sequence, so
		// Target and Help need at least as many entries.
		if(indexAction<ActionKeo.Length-1)
		{// tiếp tục đến tương hộp sữa đến người trẻ
			indexAction+=1;
			(Target[indexAction]).enabled=true;
			GetComponent<DrapItem>().Help2=Help[indexAction];
			GetComponent<ActiveToPlay>().Active();
			gameObject.SetActive(true);

		}
		else
		{//xong thì qua game khác
			gameObject.SetActive(true);
			GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
			Invoke("Next",2);
		}
		
	}
	void Next()
	{
		if(!IsFinish)
		{
			NextKeo.SetActive(true);
			GrButton.GetComponent<TweenManager>().MoveBackPositionDefault(false);
			GrHand.SetActive(true);
			CurrGrVai.GetComponent<TweenManager>().MoveBackPositionDefault(true);
			Destroy(this.gameObject);
		}
		else
		{
			GrFrontInsideBack.SetActive(true);
		}
		
	}
	
	

}
