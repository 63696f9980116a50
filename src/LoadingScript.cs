/*
 * Runs the loading screen, choosing one of three timings from LoadRemotePolicy on the LoadAdsApp
 * object. Each case may show an interstitial, but only while MyAdsManager reports fewer than four
 * ads shown and one is loaded. The timed cases count whole seconds in timeSpend through
 * InvokeRepeating and call Next when it reaches loadTime. Next loads the Play scene picked by the
 * Scene preference, 0 to 10.
 */
using UnityEngine;

public class LoadingScript : MonoBehaviour {
	GameObject canvasPause;
	int loadTime=5;
	int showTime=2;
	int caseToUse=2;
	/// <summary>
	/// The start value sets the count: case 1 starts at 0 and its first tick at one second makes 1,
	/// case 2 starts at -1 because it counts once at once.
	/// </summary>
	int timeSpend = -1;
	void Start () {
		MyAdsManager.HideBanner ();
		loadTime=GameObject.Find("LoadAdsApp").GetComponent<LoadRemotePolicy>().loadTime;
		showTime=GameObject.Find("LoadAdsApp").GetComponent<LoadRemotePolicy>().showTime;
		caseToUse= GameObject.Find("LoadAdsApp").GetComponent<LoadRemotePolicy>().caseToUse;

		//disbale animation it
		GameObject.Find ("LoadingFront") .GetComponent<Animator>().enabled=false;
		switch (caseToUse){
		case 1:
			timeSpend=0;
			docase1 ();
			break;
		case 2:
			timeSpend=-1;
			docase2();
			break;
		case 3:
			timeSpend=-1;
			docase3();
			break;
		}
	
	}
	void loadingCase()
	{
		timeSpend ++;
		Debug.Log ("timer "+timeSpend);
			if(timeSpend >=loadTime)
			{
				CancelInvoke();
				Next();
			}
	}
	public void startCaseone()
	{
		canvasPause.SetActive(true);
		//enable animatior follow load time
		float animationShow =2f/loadTime;
		Debug.Log ("animationShow "+animationShow);
		GameObject.Find ("LoadingFront") .GetComponent<Animator>().speed=animationShow;

		GameObject.Find ("LoadingFront") .GetComponent<Animator>().enabled=true;
		InvokeRepeating ("loadingCase",1,1);
	}
	void docase1()
	{
		canvasPause = GameObject.Find ("Canvas");
		canvasPause.SetActive(false);
		if(MyAdsManager.GetNumAdsShow () <4)
		{
			Debug.Log ("MyAdsManager.interstitial.IsLoaded()  "+MyAdsManager.interstitial.IsLoaded());
			if(MyAdsManager.interstitial.IsLoaded())
			{
				// The countdown and canvas start half a second after the ad is requested.
				Invoke("startCaseone",0.5f);
				MyAdsManager.ShowInterStitial();
			}
		else
		{
				startCaseone();
			}
		}
		else
		{
			startCaseone();
		}

	}
	void docase2()
	{
		float animationShow =2f/loadTime;
		GameObject.Find ("LoadingFront") .GetComponent<Animator>().speed=animationShow;
		
		GameObject.Find ("LoadingFront") .GetComponent<Animator>().enabled=true;
		// start load ads count loading time
		doLoadingCount ();
		if (loadTime == 0) {
			//show ads and do nothing -->okay play game
			if(MyAdsManager.GetNumAdsShow () <4)
			{
				if(MyAdsManager.interstitial.IsLoaded())
				{
					CancelInvoke();
					MyAdsManager.ShowInterStitial();	
				}	
				else
					Next();
				
			}
			else
				Next();
		
		}
		else
		InvokeRepeating ("doLoadingCount",1,1);
	}
	void docase3()
	{
		//turn off canvas --show ads and do nothing -->okay play gamee
		GameObject.Find ("Canvas").SetActive(false);
		if(MyAdsManager.GetNumAdsShow () <4)
		{
			if(MyAdsManager.interstitial.IsLoaded())
			{
				MyAdsManager.ShowInterStitial();	
				
			}
			else
			{
			}
			
		}
		else
		{
		}
		// Next runs whether or not an ad was shown, so case 3 never waits.
		Next ();
		
	}
	/// <summary>
	/// Cancels the repeating count, starts the scene load and then asks for the ad; it does nothing
	/// if no ad is loaded or four have been shown.
	/// </summary>
	void ShowInterStitial(){
		if(MyAdsManager.GetNumAdsShow () <4)
		{	if(MyAdsManager.interstitial.IsLoaded())
			{
					CancelInvoke();
				Next();
				MyAdsManager.ShowInterStitial();
			}
		}
	}
	void Update () {
	
	}
	/// <summary>
	/// With showTime 2 and loadTime 5, ticks 2 to 4 try an ad and tick 5 loads the game, unless an
	/// ad already cancelled the count.
	/// </summary>
	void doLoadingCount(){
		timeSpend++;
		if (timeSpend >= loadTime) {
			Debug.Log("Done Loading");
			CancelInvoke();
			Next();
		}
		else if (timeSpend >= showTime) {
			ShowInterStitial();
		}
		
	}

	public void Next()
	{

		if (PlayerPrefs.GetInt("Scene")==0)
			Application.LoadLevel("Play0");
		else if(PlayerPrefs.GetInt("Scene")==1)
			Application.LoadLevel("Play1");
		else if(PlayerPrefs.GetInt("Scene")==2)
			Application.LoadLevel("Play2");
		else if(PlayerPrefs.GetInt("Scene")==3)
			Application.LoadLevel("Play3");
		else if(PlayerPrefs.GetInt("Scene")==4)
			Application.LoadLevel("Play4");
		else if(PlayerPrefs.GetInt("Scene")==5)
			Application.LoadLevel("Play5");
		else if(PlayerPrefs.GetInt("Scene")==6)
			Application.LoadLevel("Play6");
		else if(PlayerPrefs.GetInt("Scene")==7)
			Application.LoadLevel("Play7");
		else if(PlayerPrefs.GetInt("Scene")==8)
			Application.LoadLevel("Play8");
		else if(PlayerPrefs.GetInt("Scene")==9)
			Application.LoadLevel("Play9");
		else if(PlayerPrefs.GetInt("Scene")==10)
			Application.LoadLevel("Play10");
	}
	void OnDestroy(){
	}
}
