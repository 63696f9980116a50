using UnityEngine;

// Spawns the "well done" effect where an action finished.
public class EffDoneAction : MonoBehaviour {
	public GameObject Eff;

	// An active copy of Eff at t's position.
	public void CreatEff(Transform t)
	{
		GameObject g = Instantiate(Eff, t.position, Quaternion.identity) as GameObject;
		g.SetActive(true);
	}
}
