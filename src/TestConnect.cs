/*
 * Polls LinkCheck to keep Connected current. Update starts a request whenever no check is pending,
 * and 1.5 seconds after each result ActiveTest allows the next one, so the flag keeps refreshing.
 * Connected stays false until the first request finishes.
 */
using UnityEngine;
using System.Collections;

public class TestConnect : MonoBehaviour 
{
	public bool Connected;
	public string LinkCheck = "http://google.com";
	bool Tested;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Tested blocks new checks while one is in flight or during the 1.5-second wait after it.
		if(!Tested)
		{
			Tested = true;
			StartCoroutine(checkInternetConnection());			
		}
	}
	
	IEnumerator checkInternetConnection(){
		
		WWW www = new WWW(LinkCheck);
    
    	yield return www;
    
		if (www.error == null)
		{
			Connected = true;
		}
		else
		{
			Connected = false;
			www = null;
		}
		Invoke("ActiveTest",1.5f);
    }
	
	void ActiveTest()
	{
		Tested = false;
	}
	
	/// <summary>
	/// Checks only the device's reachability, not the URL; it can set Connected to false but never
	/// sets it to true.
	/// </summary>
	public bool InternetConnect()
	{
		if(Application.internetReachability == NetworkReachability.NotReachable)
		{
			Connected = false;
			return false;
		}
		else
		{
			return true;
		}
	}
}
