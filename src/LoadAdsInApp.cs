/*
 * Downloads promo images for two AppInAppGetter lists, zone AC and zone AC end. LoadRemotePolicy
 * passes in a store id and an image URL through ParseDataServer or ParseDataServerEnd. Each joins
 * them as "id###url|", records the list length and hands off to ParseDataGame or ParseDataGameEnd,
 * which split out the id and start a WWW download. When the download finishes, the whole texture
 * becomes a sprite pushed with the id, or an empty id with a null sprite on error.
 */
using UnityEngine;
using System.Collections;

public class LoadAdsInApp : MonoBehaviour 
{
	public string LinkServer;
	
	private string JsonData;
	
	private float TimeRequest;
	private float timeRun;
	
	private bool Requested;	
	
	private string GooglePlayID;
	private string ImageLink;
	
	private bool IsRequest;
	private bool CountTime;

	string linkID;
	string linkImg;
	string[] ListDatagame;
	string[] ListDatagameEnd;
	
	
	string linkIDEnd;
	string linkImgEnd;
	int indexGame;
	
	void Awake()
	{
		// Keeps this loader alive across scene loads so downloads in progress are not cut off.
		DontDestroyOnLoad(this.gameObject);
	}
	
	
	void Update()
	{		
		
	}
	
	public void RequestFromServer()
	{
		WWW www = new WWW(LinkServer);
        StartCoroutine(WaitForRequestData(www));
	}
	
	private IEnumerator WaitForRequestData(WWW www)
    {
        yield return www;

		// On a failed request JsonData keeps its previous value.
		if(www.error == null)
		{
			JsonData = www.text.ToString();
		}		
    }
	private IEnumerator WaitForGetImage(WWW www)
    {
            yield return www;

            if(www.error == null)
            {
           		Texture2D myTexture = www.texture;	
				
				Sprite ImageNew = Sprite.Create (myTexture, new Rect(0,0, myTexture.width,myTexture.height), new Vector2(.5f,.5f));
				
				// linkID is read when the download completes, so a later ParseDataGame call
				// started before then would pair this image with the newer id.
				AppInAppGetter.PushGame_ZoneAC(linkID,ImageNew);
			}
			else
			{
				AppInAppGetter.PushGame_ZoneAC(string.Empty,null);
			}
    }
	
	
	public void ParseDataServerEnd(string gifID1,string gifimg1)
	{
		// The trailing "|" makes Split return two entries, e.g. "a###b|" gives ["a###b", ""], so
		// the length recorded is 2 while only entry 0 is loaded.
		string link1 = gifID1+"###"+gifimg1+"|";

        ListDatagameEnd = link1.Split(new char[] { '|' });
		
		AppInAppGetter.SetLengthGameZoneACEnd(ListDatagameEnd.Length);
	
		ParseDataGameEnd();
	}
	
	public void ParseDataGameEnd()
	{
		string[] tmp;

		// Only the first entry is parsed; the "###" join above ensures it splits into id and URL.
		tmp = ListDatagameEnd[0].Split(new string[] {"###"},System.StringSplitOptions.None);

		linkIDEnd = tmp[0];
		linkImgEnd = tmp[1];
	
		WWW www = new WWW(tmp[1]);
    	StartCoroutine(WaitForGetImageEnd(www));
	}
	
	private IEnumerator WaitForGetImageEnd(WWW www)
    {
            yield return www;

            if(www.error == null)
            {
           		Texture2D myTexture = www.texture;	
				
				Sprite ImageNew = Sprite.Create (myTexture, new Rect(0,0, myTexture.width,myTexture.height), new Vector2(.5f,.5f));
				
				AppInAppGetter.PushGame_ZoneACEnd(linkIDEnd,ImageNew);
				
				
			}
			else
			{
				AppInAppGetter.PushGame_ZoneACEnd(string.Empty,null);
			}
	}
	
	
	
	public void ParseDataServer(string gifID1,string gifimg1)
	{
		// Sets the zone AC image delay to 2 in AppInAppGetter before the list is filled.
		AppInAppGetter.TimeDelayImage_ZoneAC = 2;
		
		string link1 = gifID1+"###"+gifimg1+"|";

        ListDatagame = link1.Split(new char[] { '|' });
		
		AppInAppGetter.SetLengthGameZoneAC(ListDatagame.Length);
	
		ParseDataGame();
	}
	
	public void ParseDataGame()
	{
		string[] tmp;

		// Reads the entry at indexGame and then advances it; the id waits in linkID for the
		// download coroutine.
		tmp = ListDatagame[indexGame].Split(new string[] {"###"},System.StringSplitOptions.None);

		linkID = tmp[0];
		linkImg = tmp[1];
		
		indexGame++;
		
        WWW www = new WWW(tmp[1]);
        StartCoroutine(WaitForGetImage(www));
	}
}
