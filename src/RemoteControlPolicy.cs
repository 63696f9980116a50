/*
 * Shows or hides the privacy button and policy popup from settings held by LoadRemotePolicy on the
 * LoadAdsApp object. Awake applies the first settings. Update then hides the button whenever
 * TestConnect reports no connection, and while connected keeps it matched to BtPrivacyShow.
 */
using UnityEngine;

public class RemoteControlPolicy : MonoBehaviour {
	private LoadRemotePolicy RemoteCtrl;
	private TestConnect TestConnect;
	public GameObject BtPrivacy;
	public GameObject PopUpPolicy_destroy;
	public GameObject PopUpPolicy2_dontDestroy;
	// Use this for initialization
	void Awake () {
		if (GameObject.Find ("LoadAdsApp")!=null) {
			RemoteCtrl = GameObject.Find ("LoadAdsApp").GetComponent<LoadRemotePolicy>();
			TestConnect = GameObject.Find ("LoadAdsApp").GetComponent<TestConnect>();
		}
		if (RemoteCtrl.BtPrivacyShow == LoadRemotePolicy.ParentsControl.Off) {
			BtPrivacy.SetActive (false);
		} else {
			BtPrivacy.SetActive (true);
		}	

		if (RemoteCtrl.PolicyShow == LoadRemotePolicy.PolicyControl.Off) {
			if(PopUpPolicy_destroy != null)
			PopUpPolicy_destroy.SetActive (false);
		} else {
			if(PopUpPolicy_destroy != null)
			PopUpPolicy_destroy.SetActive (true);
		}

	}
	void Start () {
		
	}
	void ShowPopup(){
		PopUpPolicy2_dontDestroy.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
		// These checks run every frame, so losing the connection hides the button and getting it
		// back shows it again if BtPrivacyShow is On.
		if (!TestConnect.InternetConnect()||!TestConnect.Connected) {
			if(BtPrivacy.activeInHierarchy)
				BtPrivacy.SetActive (false);
		}
		if (TestConnect.Connected && RemoteCtrl.BtPrivacyShow == LoadRemotePolicy.ParentsControl.On && !BtPrivacy.activeInHierarchy) {
			BtPrivacy.SetActive (true);
		}
		if (TestConnect.Connected && RemoteCtrl.BtPrivacyShow == LoadRemotePolicy.ParentsControl.Off && BtPrivacy.activeInHierarchy) {
			BtPrivacy.SetActive (false);
		}
	}
}
