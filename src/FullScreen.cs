using UnityEngine;

// On "Main Camera": whether this scene shows the ad banner.
public class FullScreen : MonoBehaviour {
	public bool EnableBanner;

	void Start () {
		if(EnableBanner)
			MyAdsManager.ShowBanner();
		else
			MyAdsManager.HideBanner();
	}
}
