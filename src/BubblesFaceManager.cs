/*
 * Fades all child sprites together by 0.012 alpha per call: FadeIn returns true once every child
 * reaches alpha 1, and FadeOut destroys each child at 0.3 or below and returns true once none
 * remain. Every child needs a SpriteRenderer.
 */
using UnityEngine;

public class BubblesFaceManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public bool FadeIn()
	{
		for(int i=0;i<this.transform.childCount;i++)
		{

				GameObject g=this.transform.GetChild(i).gameObject;
				Color c=g.GetComponent<SpriteRenderer>().color;
				g.GetComponent<SpriteRenderer>().color=new Color(c.r,c.g,c.b,c.a+0.012f);
		}
		for(int i=0;i<this.transform.childCount;i++)
		{
			GameObject g=this.transform.GetChild(i).gameObject;
			Color c=g.GetComponent<SpriteRenderer>().color;
			if(g.GetComponent<SpriteRenderer>().color.a<1f)
				return false;
		}
		return true;
	}
	public bool FadeOut()
	{
		for(int i=0;i<this.transform.childCount;i++)
		{
			GameObject g=this.transform.GetChild(i).gameObject;
			Color c=g.GetComponent<SpriteRenderer>().color;
			g.GetComponent<SpriteRenderer>().color=new Color(c.r,c.g,c.b,c.a-0.012f);
			if(g.GetComponent<SpriteRenderer>().color.a<=0.3f)
				Destroy(g.gameObject);
		}
		// Destroy is deferred to the end of the frame, so children removed in this call still
		// count and true comes on a later call. From alpha 1 a child needs about 59 calls to reach
		// 0.3.
		if(this.transform.childCount==0)
		{
			return true;
		}
		return false;
	}
}
