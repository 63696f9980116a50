using UnityEngine;

// For a tool that was moved into place: its current local position becomes the DrapItem's home.
public class GetLocalPosToUseDrap : MonoBehaviour {
	public void GetLocal()
	{
		GetComponent<DrapItem>().SavePosDefault();
	}
}
