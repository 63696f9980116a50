using UnityEngine;

/// <summary>
/// Hints at several drop targets of the DrapItem on this object. Scripts null out an entry once its
/// target is done.
/// </summary>
public class ShowHelpMulti : MonoBehaviour {
	public GameObject[] HelpEnds;

	// DrapItem calls this: true while the tool is held, false on release.
	public void Show(bool show)
	{
		foreach(GameObject g in HelpEnds)
			if(g != null)
				g.SetActive(show);
	}
}
