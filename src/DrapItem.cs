using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// A tool the player drags: it follows the pointer while held and slides back home (the local
/// position it had at Awake) when let go.
/// </summary>
public class DrapItem : MonoBehaviour {
	public GameObject Help2;// the hint at the drop target, shown while the tool is held
	private Vector3 PosDefault;
	private bool IsDrap;

	void Awake () {
		SavePosDefault();
	}

	// The current local position becomes home (GetLocalPosToUseDrap).
	public void SavePosDefault()
	{
		PosDefault = transform.localPosition;
	}

	void Update () {
		// While held it follows the pointer and keeps its own z.
		if(IsDrap)
		{
			Vector3 v = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			transform.position = new Vector3(v.x, v.y, transform.position.z);
		}
	}

	void OnMouseDown()
	{
		if(Time.timeScale == 0)
			return;
		IsDrap = true;
		// The hint ActiveToPlay showed on the tool gives way to the hints at the targets.
		if(GetComponent<ActiveToPlay>() != null && GetComponent<ActiveToPlay>().Help != null)
			GetComponent<ActiveToPlay>().Help.SetActive(false);
		ShowHelp(true);
	}

	void OnMouseUp()
	{
		// Nothing to do when a script already stopped the drag.
		if(!IsDrap)
			return;
		StopMove(false);
		HOTween.To(transform, 0.3f, new TweenParms().Prop("localPosition", PosDefault));
	}

	/// <summary>
	/// Ends the drag at once and hides the target hints. With true the collider goes off too, so the
	/// tool can't be picked up until ActiveToPlay.Active turns it on again.
	/// </summary>
	public void StopMove(bool offCollider)
	{
		IsDrap = false;
		ShowHelp(false);
		if(offCollider)
			collider2D.enabled = false;
	}

	// Puts the tool home at once, with no tween.
	public void SetPosDefault_NotMoveEff()
	{
		transform.localPosition = PosDefault;
	}

	// Shows or hides Help2 and the hints of ShowHelpMulti, if there is one.
	void ShowHelp(bool show)
	{
		if(Help2 != null)
			Help2.SetActive(show);
		if(GetComponent<ShowHelpMulti>() != null)
			GetComponent<ShowHelpMulti>().Show(show);
	}
}
