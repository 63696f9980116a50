/*
 * Reads two pipe-separated "key=value" configurations from remote links and passes them on to
 * other components. Start requests LinkServer, whose reply sets caseToUse, loadTime, showTime and
 * the parents and policy switches, and feeds image data to LoadXmlImage and LoadAdsInApp on the
 * LoadAdsApp object. Three seconds later a one-shot request to LinkServerForEnd feeds both
 * components' end lists. Fields are read by fixed position, and each value is the second piece
 * after splitting on "=", so the server's field order must match the indexes here.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;

public class LoadRemotePolicy : MonoBehaviour {

	public string LinkServer;
	public string LinkServerForEnd;
	
	public enum ParentsControl
	{
		Off,On
	}
	
	public enum PolicyControl
	{
		Off,On
	}
	
	string StringDataJson;
	
	
	public int loadTime = 5;
	public int showTime = 2;
	public int caseToUse = 2;
	
	public ParentsControl BtPrivacyShow;
	public PolicyControl PolicyShow = PolicyControl.On;
	
	bool countTime;

	void Awake()
	{
		DontDestroyOnLoad(this.gameObject);
	}
	
	void Start()
	{
		RequestFromServer();
		// InvokeRepeating paired with CancelInvoke in the callback makes this a single call three
		// seconds after Start, whether or not the first request has finished.
		InvokeRepeating("delayEndDownload",3,3);
		
	}
	
	void delayEndDownload(){
			// With no arguments, CancelInvoke cancels every pending Invoke on this behaviour.
			CancelInvoke();
			RequestFromServer2();
			Debug.Log("DOWNLOAD END");
	}
		
	
	public void RequestFromServer2()
	{
		WWW www = new WWW(LinkServerForEnd);
		StartCoroutine(WaitForRequestData2(www));
	}
	
	private IEnumerator WaitForRequestData2(WWW www)
    {
        yield return www;
		
		if(www.error == null)
		{
			StringDataJson = www.text.ToString();
			
			ParseDataServerEnd(StringDataJson);
		}		
    }
	
	void ParseDataServerEnd(string data)
	{
		
		// Needs at least four fields: 0 and 1 go to LoadAdsInApp as id and image URL, and 2 and 3
		// go to LoadXmlImage in the order field 3, field 2.
		string[] MyArray = data.Split(new string[] {"|"},System.StringSplitOptions.None);
		
		string[] showDataEnd1 = MyArray[2].Split(new string[] {"="}, System.StringSplitOptions.None);
		string[] showDataEnd2 = MyArray[3].Split(new string[] {"="}, System.StringSplitOptions.None);
		
		GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>().ParseDataServerEnd(showDataEnd2[1],showDataEnd1[1]);
		
		
		string[] showDataEnd3 = MyArray[0].Split(new string[] {"="}, System.StringSplitOptions.None);
		string[] showDataEnd4 = MyArray[1].Split(new string[] {"="}, System.StringSplitOptions.None);
		
		
		GameObject.Find("LoadAdsApp").GetComponent<LoadAdsInApp>().ParseDataServerEnd(showDataEnd3[1],showDataEnd4[1]);
		
		
		
		
	}
	
	public void RequestFromServer()
	{
		WWW www = new WWW(LinkServer);
		StartCoroutine(WaitForRequestData(www));
	}
	
	private IEnumerator WaitForRequestData(WWW www)
    {
        yield return www;
		
		// Parsing runs only on success; on error every setting keeps its Inspector value (defaults
		// loadTime 5, showTime 2, caseToUse 2).
		if(www.error == null)
		{
			StringDataJson = www.text.ToString();
			
			ParseDataServer(StringDataJson);
		}		
    }
	
	void ParseDataServer(string data)
	{
		
		Debug.Log(data);
		
		string nameOn = "on";
		
		// Needs at least nine fields: 0 parents switch, 1 policy switch, 2 caseToUse, 3 loadTime,
		// 4 showTime, 5 and 6 id and image URL for LoadAdsInApp, and 7 and 8 for LoadXmlImage
		// passed as field 8, field 7.
		string[] MyArray = data.Split(new string[] {"|"},System.StringSplitOptions.None);
		
		string[] showDataParent = MyArray[0].Split(new string[] {"="}, System.StringSplitOptions.None);
		string[] showDataPolicy = MyArray[1].Split(new string[] {"="}, System.StringSplitOptions.None);
		
		
		string[] TimeToLoad = MyArray[3].Split(new string[] {"="}, System.StringSplitOptions.None);
		string[] AdTimeToShow = MyArray[4].Split(new string[] {"="}, System.StringSplitOptions.None);
		
		string[] LinkToUse = MyArray[2].Split(new string[] {"="}, System.StringSplitOptions.None);
		// int.Parse throws on non-numeric text, which ends this method early and leaves the later
		// settings and both ad components unfed.
		caseToUse = int.Parse(LinkToUse[1]);
		
		
		
		loadTime = int.Parse(TimeToLoad[1]);
		showTime = int.Parse(AdTimeToShow[1]);
		
		
		string[] showDataAc11 = MyArray[7].Split(new string[] {"="}, System.StringSplitOptions.None);
		string[] showDataAc21 = MyArray[8].Split(new string[] {"="}, System.StringSplitOptions.None);
		
		
		GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>().ParseDataServer(showDataAc21[1],showDataAc11[1]);
		
		
		string[] showDataAc12 = MyArray[5].Split(new string[] {"="}, System.StringSplitOptions.None);
		string[] showDataAc22 = MyArray[6].Split(new string[] {"="}, System.StringSplitOptions.None);
		
		
		GameObject.Find("LoadAdsApp").GetComponent<LoadAdsInApp>().ParseDataServer(showDataAc12[1],showDataAc22[1]);
		
		
		
		// Only the exact lowercase "on" turns a switch on; anything else, including "On", turns it
		// off.
		if(showDataParent[1].Equals(nameOn))
		{			
			BtPrivacyShow = ParentsControl.On;
			
		}
		else
		{			
			BtPrivacyShow = ParentsControl.Off;
		}
		
		if(showDataPolicy[1].Equals(nameOn))
		{			
			PolicyShow = PolicyControl.On;
		}
		else
		{			
			PolicyShow = PolicyControl.Off;
		}
		
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
