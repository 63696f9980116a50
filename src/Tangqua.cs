/*
 * On the first unpaused click, hides the help marker and the gift box and disables its own
 * collider. It then flies a clone of the box from this position to the world origin over one
 * second. When the tween ends, the box is shown again, the current receiver in CharsReceiveGift
 * runs ShowGift, index moves to the next receiver, and the clone is destroyed.
 */
using UnityEngine;
using Holoville.HOTween;

public class Tangqua : MonoBehaviour {
	public GameObject hopqua;
	public GameObject[] CharsReceiveGift;
	public GameObject myHelp;
	/// <summary>
	/// The next entry of CharsReceiveGift to receive a gift; it advances by one each time ShowGift
	/// runs.
	/// </summary>
	private int index;
	GameObject gClone;

	private void Start () {

	}
	
	private void Update () {

	}
	
	private void OnMouseDown(){
		if(Time.timeScale == 0){
			return;
		}
		myHelp.SetActive(false);
		collider2D.enabled = false;
		hopqua.SetActive(false);
		CreatGiftClone();
	}
	
	private void CreatGiftClone(){
	  // The clone is made from hopqua after hopqua has been deactivated, so it is activated
	  // explicitly on the next line.
	  gClone = Instantiate(hopqua.gameObject, transform.position, Quaternion.identity) as GameObject;
	  gClone.SetActive(true);
	  // Tweens the world position to (0,0,0) and calls ShowGift only when the tween completes.
	  HOTween.To(gClone.transform, 1f, new TweenParms().Prop("position", new Vector3(0,0,0))).ApplyCallback(CallbackType.OnComplete, ShowGift);
	}
	
	private void ShowGift(){
	   hopqua.SetActive(true);
	   CharsReceiveGift[index].GetComponent<ReceiveGift>().ShowGift();
	   index++;
	   Destroy(gClone.gameObject);
	}
}
