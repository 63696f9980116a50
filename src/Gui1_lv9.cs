using UnityEngine;

// A GUI of level 9 that DrapCake opens.
public class Gui1_lv9 : MonoBehaviour {
	// Slides the GUI in with its TweenManager.
	public void Show()
	{
		GetComponent<TweenManager>().MoveToNewPosition(false);
	}
}
