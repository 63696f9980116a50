/*
 * Shows one promoted game's image in a quit-dialog slot and opens its store page on click.
 * DialogQuit calls ShowAds when it opens online and the hide method otherwise. ShowAds takes the
 * next GameInit from AppInAppGetter's zone B list and either shows its sprite and link or, when
 * offline or data is missing, tells DialogQuit to switch to its offline layout.
 */
using UnityEngine;

public class AppInAppAdsZoneB : MonoBehaviour 
{
	private SpriteRenderer render; 
	private BoxCollider2D myColl;
	
	private TestConnect Connect;
	public string linkConnect;
	
	private float TimeDelay;
	private float timeRun;
	private bool CheckShow;
	private bool GetTimeDelay;
	
	private bool IsLoadAds;
	private bool Repeat;
	
	public float timeCheck;
	int indexTest;
	
	void Awake()
	{
		Connect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
	
		render = GetComponent<SpriteRenderer>();
		myColl = GetComponent<BoxCollider2D>();
	}
	
	public void ResetTime()
	{
		CheckShow = false;
	}

	void Update()
	{	
		return;
	}
	
	private void GetTimeDelayGame()
	{
		if(!GetTimeDelay)
		 {
			if(AppInAppGetter.TimeDelayImage_ZoneB > 0)
			{
				TimeDelay = AppInAppGetter.TimeDelayImage_ZoneB;
				GetTimeDelay = true;
			}
		}
	}
	
	/// <summary>
	/// Hides both renderer and collider, fetching them first if Awake has not run yet; DialogQuit
	/// calls this before deactivating the slot.
	/// </summary>
	public void disableShit()
	{
		if(render == null)
		{
			render = GetComponent<SpriteRenderer>();
		}	
		render.enabled = false;
		
		if(myColl == null)
		{
			myColl = GetComponent<BoxCollider2D>();
		}
		myColl.enabled = false;
	}
	
	public void ShowAds()
	{		
		// The collider goes off first so the previous link cannot be clicked if the slot ends up
		// without a new image.
		if(myColl != null)
		{
			myColl.enabled = false;
		}
		
		string link = string.Empty;
		Sprite image = null;
		
		GameInit game = AppInAppGetter.GetGame_ZoneB();
		
		if(game != null)
		{
			link = game.GetLink();
			image = game.GetImage();
		}
		
		// These lazy lookups cover ShowAds being called before this component's Awake has filled
		// the fields.
		if(Connect == null)
		{
			Connect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
		}
		
		if(render == null)
		{
			render = GetComponent<SpriteRenderer>();
		}
		
		if(myColl == null)
		{
			myColl = GetComponent<BoxCollider2D>();
		}
		
		if(Connect.Connected && link != null && link != string.Empty && image != null)
		{
			if(Connect.Connected)
			{
				render.sprite = image;
				myColl.enabled = true;
				linkConnect = link;
				render.enabled = true;
			}
			else
			{
				render.enabled = false;
			}
			
		}
		else
		{
			
			// Any miss (offline, no game, empty link or no image) switches the whole dialog to its
			// offline buttons, which needs an active object named DialogQuit.
			GameObject.Find("DialogQuit").GetComponent<DialogQuit>().disableA();
			
		}
	}
	
	void OnEnable()
	{
	}
	
	void OnMouseDown() {
	
		Application.OpenURL("market://details?id=" + linkConnect);
	}
}
