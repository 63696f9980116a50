using UnityEngine;

/// <summary>
/// When the dragged tool touches Target it goes home and hides, and MyAction plays; the action shows
/// the tool again when it is done.
/// </summary>
public class DrapToShowAction : MonoBehaviour {
	public Collider2D Target;
	public GameObject MyAction;

	void OnTriggerEnter2D (Collider2D other)
	{
		if(other.Equals(Target))
		{
			GetComponent<DrapItem>().StopMove(false);
			GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
			gameObject.SetActive(false);
			MyAction.SetActive(true);
		}
	}
}
