using UnityEngine;

// The zoom at the end of level 1 (Drapla).
public class Zoom_lv1 : MonoBehaviour {
	public void ZoomIn()
	{
		GetComponent<Animator>().SetInteger("state", 1);
	}
}
