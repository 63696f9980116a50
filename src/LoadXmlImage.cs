/*
 * Downloads images from links handed in by other code and keeps them as sprites. Each ParseData
 * method stores the id and link and starts a coroutine that waits for the WWW request. On success
 * the coroutine builds a sprite from the whole texture with a centred pivot; on error the previous
 * sprite stays. The End pair works the same way on its own fields.
 */
using UnityEngine;
using System.Collections;

public class LoadXmlImage : MonoBehaviour {
	public string LinkServer;
	public string LinkServerEnd;
	private string JsonData;
	private string JsonDataEnd;
	public string GooglePlayId;
	public string imageLink;
	public Sprite mySprite;
	public Sprite mySpriteEnd;
	public string GooglePlayIdEnd;
	public string imageLinkEnd;
	bool CountTime=false;
  
	
	// Use this for initialization
	 void Awake(){
		// Keeps this object, and the sprites it holds, across scene loads.
		DontDestroyOnLoad(gameObject);
	}
	//parse data
	public void ParseDataServerEnd(string parsedImageLink, string idTogo){
		GooglePlayIdEnd = idTogo;
		imageLinkEnd = parsedImageLink;
		WWW www = new WWW (imageLinkEnd);
		StartCoroutine(WaitForGetImageEnd (www));
	}

	public void ParseDataServer(string parsedImageLink, string idTogo){
		GooglePlayId = idTogo;
		imageLink = parsedImageLink;
		WWW www = new WWW (imageLink);
		StartCoroutine(WaitForGetImage (www));
	}
	IEnumerator WaitForGetImageEnd(WWW www){
		yield return www;
		if (www.error == null){
			Texture2D tex = www.texture;
			mySpriteEnd = Sprite.Create(tex, new Rect(0.0f, 0.0f, tex.width, tex.height), new Vector2(0.5f,0.5f));
		}
	}
	IEnumerator WaitForGetImage(WWW www){
		yield return www;
		if (www.error == null){
			Texture2D tex = www.texture;
			mySprite = Sprite.Create(tex, new Rect(0.0f, 0.0f, tex.width, tex.height), new Vector2(0.5f,0.5f));
		}
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
}
