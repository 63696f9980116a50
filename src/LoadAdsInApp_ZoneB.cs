/*
 * Fetches a short XML document from LinkServer at Start, reads a comma-separated list of store ids
 * and one image URL from it, and downloads that image once, splitting it into four quadrant
 * sprites. setImage then pushes one id and sprite pair per list entry into AppInAppGetter's zone B
 * list. It loops back through ParseDataGame("NONE"), so only the first entry starts a download.
 * The object survives scene loads.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

public class LoadAdsInApp_ZoneB : MonoBehaviour 
{
	public string LinkServer;
	
	private string JsonData;
	
	private float TimeRequest;
	private float timeRun;
	
	private bool Requested;
	
	Sprite mySprite;
	
	Sprite[] mSprites;
	
	private string GooglePlayID;
	private string ImageLink;
	
	private bool IsRequest;
	private bool CountTime;

	string linkID;
	string linkImg;
	string[] ListDatagame;

	int indexGame;
	
	
	void Awake()
	{
		DontDestroyOnLoad(this.gameObject);
	}
	
	
	void Update()
	{		
		
	}
	
	void Start()
	{
		RequestFromServer();
	}
	
	public void RequestFromServer()
	{
		WWW www = new WWW(LinkServer);
        StartCoroutine(WaitForRequestData(www));
	}
	
	private IEnumerator WaitForRequestData(WWW www)
    {
        yield return www;

		if(www.error == null)
		{
			JsonData = www.text.ToString();
			// Responses of 1000 characters or more are ignored and nothing is pushed.
			if(JsonData.Length < 1000)
			{
				 ParseDataServer(JsonData);
			}
		}		
    }
	
	private IEnumerator WaitForGetImage(WWW www)
	{
			
        yield return www;
		
			Debug.Log(www);
			
            if(www.error == null)
            {
           		Texture2D myTexture = www.texture;	
				// Quadrant order: 0 top-left, 1 top-right, 2 bottom-left, 3 bottom-right, lined up
				// with id positions 0 to 3 in the list.
				mSprites = new Sprite[4];
				mSprites[2] = Sprite.Create (myTexture, new Rect(0,0, myTexture.width/2,myTexture.height/2), new Vector2(.5f,.5f));
				mSprites[3] = Sprite.Create (myTexture, new Rect(myTexture.width/2,0, myTexture.width/2,myTexture.height/2), new Vector2(.5f,.5f));
				mSprites[0] = Sprite.Create (myTexture, new Rect(0, myTexture.height/2, myTexture.width/2,myTexture.height/2), new Vector2(.5f,.5f));
				mSprites[1] = Sprite.Create (myTexture, new Rect(myTexture.width/2, myTexture.height/2, myTexture.width/2,myTexture.height/2), new Vector2(.5f,.5f));

			}
			// setImage runs on error too; mSprites then stays null and each entry is pushed with a
			// null sprite.
			setImage();
    }
	
	private void setImage(){
		
		// Entries past the fourth get null, e.g. six ids push four sprites and then two nulls.
		Sprite image = (mSprites != null && indexGame < mSprites.Length) ? mSprites[indexGame] : null;
		AppInAppGetter.PushGame_ZoneB(linkID,image);
		indexGame++;
		
		// ParseDataGame("NONE") sets linkID and calls straight back into setImage until every id
		// has been pushed, all within this one call.
		if(indexGame<ListDatagame.Length) ParseDataGame("NONE");
		
	}
	
	void ParseDataServer(string data)
	{
		XmlDocument xmlDoc = new XmlDocument(); 
		// With no resolver, LoadXml does not fetch external DTDs or entities.
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(data); 
		// Reads the second top-level node as the root, with the ids in its first child and the
		// image URL in its second; any other layout throws here.
		string gifID1 = xmlDoc.ChildNodes[1].ChildNodes[0].InnerText;
		
		
        ListDatagame = gifID1.Split(new char[] { ',' });
		
		
		AppInAppGetter.SetLengthGameZoneB(ListDatagame.Length);

		
		ParseDataGame(xmlDoc.ChildNodes[1].ChildNodes[1].InnerText);
	}
	
	public void ParseDataGame(string imageLink)
	{


		linkID = ListDatagame[indexGame];
		if(imageLink=="NONE"){
		
		setImage();
		}else{
	
        WWW www = new WWW(imageLink);
        StartCoroutine(WaitForGetImage(www));
		
		}
	
}
}
