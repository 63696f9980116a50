/*
 * Select passes index to the item manager's ChangeItem, shows the parent UI group and hides the
 * colour group.
 */
using UnityEngine;

public class SelectColorMongtay : MonoBehaviour {
   public GameObject GrColor;
   public GameObject GrUIParent;
   public ItemManager item;
   public int index;

	private void Start () {
	
	}
	
	private void Update () {
	
	}
	
	private void Select(){
		item.ChangeItem(index);
		GrUIParent.SetActive(true);
		GrColor.SetActive(false);
	}
}
