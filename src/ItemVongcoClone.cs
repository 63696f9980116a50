using UnityEngine;

// A necklace copy made by CreatCloneItemVongco; index tells which one it is.
public class ItemVongcoClone : MonoBehaviour {
	public int index;
}
