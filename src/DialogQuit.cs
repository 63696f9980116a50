/*
 * Quit dialog that switches between an online layout (first background, rate button, frames, first
 * yes/no pair and two promo slots) and an offline layout (second background and second yes/no
 * pair) based on TestConnect.Connected from the LoadAdsApp object. Awake sets the layout once, and
 * OnEnable sets it again each time the dialog opens; when online it also asks both
 * AppInAppAdsZoneB slots to load their promos, and either slot may call disableA to fall back to
 * offline buttons. The button handlers restore audio and time before quitting or closing, and
 * MoreGame opens the store page for myURL.
 */
using UnityEngine;

public class DialogQuit : MonoBehaviour {

	public static string myURL = "com.veltenor.FairyPrincessCareSalon";
	
	public GameObject rateButt;
	public GameObject bg1;
	public GameObject bg2;
	
	public GameObject frames;
	
	public GameObject no1;
	public GameObject no2;
	
	public GameObject yes1;
	public GameObject yes2;
	
	public GameObject img1;
	public GameObject img2;
	
	 TestConnect Connect;
	// Use this for initialization
	void Start () {
		
	}
	
	void Awake()
	{
		// Connect is looked up only here; OnEnable uses it without a check, and Awake runs before
		// the first OnEnable.
		Connect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
		
		if(Connect.Connected)
		{
			bg2.SetActive(false);
			bg1.SetActive(true);
			rateButt.SetActive(true);

			frames.SetActive(true);

			no1.SetActive(true);
			yes1.SetActive(true);
			
			no2.SetActive(false);
			yes2.SetActive(false);
			
			img1.SetActive(true);
			img2.SetActive(true);
		}
		else
		{
			rateButt.SetActive(false);
			bg1.SetActive(false);
			bg2.SetActive(true);

			frames.SetActive(false);
			
			no1.SetActive(false);
			yes1.SetActive(false);
			
			no2.SetActive(true);
			yes2.SetActive(true);
			
			img1.SetActive(false);
			img2.SetActive(false);
		}
	}
	
	void OnEnable()
	{
		
		if(Connect.Connected)
		{
			bg2.SetActive(false);
			bg1.SetActive(true);
			rateButt.SetActive(true);
			frames.SetActive(true);
			
			no1.SetActive(true);
			yes1.SetActive(true);
			
			no2.SetActive(false);
			yes2.SetActive(false);
			
			img1.SetActive(true);
			img2.SetActive(true);
			
			// Each slot's ShowAds may call disableA on this dialog, so the layout set just above
			// can be replaced within this same call.
			AppInAppAdsZoneB temp1 = (AppInAppAdsZoneB)img1.GetComponent(typeof(AppInAppAdsZoneB));
			temp1.ShowAds();
			AppInAppAdsZoneB temp2 = (AppInAppAdsZoneB)img2.GetComponent(typeof(AppInAppAdsZoneB));
			temp2.ShowAds();
		}
		else
		{
			rateButt.SetActive(false);
			bg1.SetActive(false);
			bg2.SetActive(true);
			frames.SetActive(false);
			
			no1.SetActive(false);
			yes1.SetActive(false);
			
			no2.SetActive(true);
			yes2.SetActive(true);
			
			// Only active slots are hidden through their component; both are deactivated right
			// after either way.
			if(img1.activeSelf)
			{
				AppInAppAdsZoneB temp1 = (AppInAppAdsZoneB)img1.GetComponent(typeof(AppInAppAdsZoneB));
				temp1.disableShit();
			}
			if(img2.activeSelf)
			{
				AppInAppAdsZoneB temp2 = (AppInAppAdsZoneB)img2.GetComponent(typeof(AppInAppAdsZoneB));
				temp2.disableShit();
			}
			

			img1.SetActive(false);
			img2.SetActive(false);
		}
	}
	
	/// <summary>
	/// Sets the offline buttons and backgrounds but leaves img1 and img2 active as they are.
	/// </summary>
	public void disableA()
	{
		rateButt.SetActive(false);
		bg1.SetActive(false);
		bg2.SetActive(true);
		frames.SetActive(false);
			
		no1.SetActive(false);
		yes1.SetActive(false);
			
		no2.SetActive(true);
		yes2.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void QuitGame()
	{
		// Restores audio and Time.timeScale so nothing stays paused after leaving the dialog.
		AudioListener.pause = false;
		Time.timeScale = 1;
		
	
		Application.Quit();
	}
	
	public void ContinueGame()
	{
		AudioListener.pause = false;
		Time.timeScale = 1;
		
		// The banner comes back only when the FullScreen component on Main Camera has EnableBanner
		// set.
		if(GameObject.Find("Main Camera").GetComponent<FullScreen>().EnableBanner)
		{
			MyAdsManager.ShowBanner();
		}
		
		this.gameObject.SetActive(false);
	}
	
	public void MoreGame()
	{
		Application.OpenURL("market://details?id=" + myURL);
	}
	
	public void OtherGame()
	{
	}
}
