/*
 * Shows a promo tile that cycles through the four quadrants of one downloaded image, each quadrant
 * tied to its own store id. Awake finds the TestConnect on the LoadAdsApp object and schedules
 * ShowAds every second, starting at once. Each tick takes a GameInit from AppInAppGetter (the zone
 * AC or zone AC end list, chosen by isFirst), cuts the next quadrant into a new sprite and stores
 * the matching comma-separated id in linkConnect. Update hides the tile while the connection check
 * reports offline, and a click opens the store page for the current id.
 */
using UnityEngine;

public class AppInAppAds : MonoBehaviour 
{
	private SpriteRenderer render; 
	private BoxCollider2D myColl;
	public SpriteRenderer renderBG;
	
	private TestConnect Connect;
	public string linkConnect;
	
	public bool isFirst;
	
	private float TimeDelay;
	private int numberToshow;
	
	private float timeRun;
	private bool GetTimeDelay;
	
	private bool IsLoadAds;
	
	void Awake()
	{
		// The lookup is guarded so the tile can sit in a scene with no LoadAdsApp object; Connect
		// then stays null and ShowAds never shows anything.
		if(GameObject.Find("LoadAdsApp") != null)
		{
			Connect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
		}

		render = GetComponent<SpriteRenderer>();
		myColl = GetComponent<BoxCollider2D>();
		InvokeRepeating("ShowAds",0f,1f);
	}
	
	public void ResetTime()
	{
		timeRun = 0;
	}

	void Update()
	{	
		// Clearing only while a sprite is set means this runs once per loss of connection rather
		// than every frame; the next ShowAds tick brings the tile back once Connected is true
		// again.
		if(Connect != null && !Connect.Connected && render.sprite != null)
		{
			render.sprite = null;
			myColl.enabled = false;
			renderBG.enabled = false;
		}
	}
	
	private void GetTimeDelayGame()
	{
		if(!GetTimeDelay)
		 {
			if(AppInAppGetter.TimeDelayImage_ZoneAC > 0)
			{
				TimeDelay = AppInAppGetter.TimeDelayImage_ZoneAC;
				GetTimeDelay = true;
			}
		}
	}
		
	private void ShowAds()
	{
		if(!IsLoadAds)
		{
			string link = string.Empty;
			Sprite image = null;
			GameInit game;
			
			if(isFirst)
			{
				game = AppInAppGetter.GetGame_ZoneAC();
				
			}
			else
			{
				game = AppInAppGetter.GetGame_ZoneACEnd();
			}

			
			if(game != null)
			{
				link = game.GetLink();
				image = game.GetImage();
			}			
			
			if(Connect != null && Connect.Connected && link != null && link != string.Empty && image != null)
			{
				renderBG.enabled = true;
				
				// The counter runs 1,2,3,4,1: from 0 the first tick gives 1, and after 4 it
				// reaches 5 and wraps to 1.
				numberToshow++;
				if(numberToshow == 5)
				{
					numberToshow = 1;
				}
				
				// Frees the last quadrant's sprite before the next one is cut.
				if(render.sprite != null) Destroy(render.sprite);
				Texture2D myTexture = image.texture;
				
				string[] Listlink;
				
				// The link needs at least four comma-separated ids. Sprite rects start at the
				// texture's bottom-left, so quadrant 1 (bottom-left) uses id 2, 2 (bottom-right)
				// uses id 3, 3 (top-left) uses id 0 and 4 (top-right) uses id 1.
				Listlink = link.Split(new string[]{","},System.StringSplitOptions.None);
				
				if(numberToshow == 1)
				{
					// Integer halves: a 512x256 texture gives 256x128 quadrants, and an odd width
					// or height drops its last column or row.
					render.sprite = Sprite.Create (myTexture, new Rect(0,0, myTexture.width/2,myTexture.height/2), new Vector2(.5f,.5f));
					linkConnect = Listlink[2];
				}
				
				if(numberToshow == 2)
				{
					render.sprite = Sprite.Create (myTexture, new Rect(myTexture.width/2,0, myTexture.width/2,myTexture.height/2), new Vector2(.5f,.5f));
					linkConnect = Listlink[3];
				}
				
				if(numberToshow == 3)
				{
					render.sprite = Sprite.Create (myTexture, new Rect(0, myTexture.height/2, myTexture.width/2,myTexture.height/2), new Vector2(.5f,.5f));
					linkConnect = Listlink[0];
				}
				
				if(numberToshow == 4)
				{
					render.sprite = Sprite.Create (myTexture, new Rect(myTexture.width/2, myTexture.height/2, myTexture.width/2,myTexture.height/2), new Vector2(.5f,.5f));
					linkConnect = Listlink[1];
				}
				
				myColl.enabled = true;
			}
		}
		
	}
	
	void LoadRepeat()
	{
		// Clears the flag that gates ShowAds, then runs one tick immediately instead of waiting
		// for the repeat.
		IsLoadAds = false;
		ShowAds();
	}
	
	void OnMouseDown() {
	
		Application.OpenURL("market://details?id=" + linkConnect);

	}
}
