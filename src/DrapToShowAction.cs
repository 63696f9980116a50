using UnityEngine;

/// <summary>
/// When the dragged tool touches Target it goes home and hides with its collider off, and MyAction
/// plays; the action shows the tool again when it is done, and one that reuses it calls Active().
/// </summary>
public class DrapToShowAction : MonoBehaviour {
	public Collider2D Target;
	public GameObject MyAction;

	void OnTriggerEnter2D (Collider2D other)
	{
		if(other.Equals(Target))
		{
			GetComponent<DrapItem>().StopMove(true);
			GetComponent<DrapItem>().SetPosDefault_NotMoveEff();
			gameObject.SetActive(false);
			MyAction.SetActive(true);
		}
	}
}
