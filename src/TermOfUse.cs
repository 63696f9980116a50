/*
 * Button handlers for the terms popup: one opens the privacy policy page for the selected NPT
 * value, one loads the HomeLoading scene, and two close the popup.
 */
using UnityEngine;

public class TermOfUse : MonoBehaviour {

	public enum NPT
	{
		OZON
	}
	
	public NPT npt;
	// Use this for initialization
	void Awake () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public void OpenLinkHome()
	{
		switch(npt)
		{
			case NPT.OZON:
				Application.OpenURL("http://www.veltenor.example/PrivacyPolicy.php");
				break;
		}
	}
	
	public void PressOK()
	{
		Application.LoadLevel("HomeLoading");
	}
	
	/// <summary>
	/// ClosePopup keeps the object so it can be shown again with SetActive, while DestroyPopup
	/// removes it for good.
	/// </summary>
	public void ClosePopup()
	{
		this.gameObject.SetActive(false);
	}
	
	public void DestroyPopup()
	{
		Destroy(this.gameObject);
	}
}
