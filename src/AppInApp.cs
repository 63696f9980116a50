/*
 * Keeps ad entries, each a link string with a sprite, in three static zone arrays. A zone must be
 * sized with its SetLength call before its Push calls, which fill slots in order and then wrap;
 * readers take slot 0 for zones AC and ACEnd, and a random slot for zone B. All state is static,
 * so it is shared by every caller for the life of the app.
 */
using UnityEngine;
using Holoville.HOTween;

[System.Serializable]
public class GameInit {
	public string link;
	public Sprite imgShow;

	public GameInit(){}
	public GameInit(string linkNew,Sprite sprite){
		link = linkNew;
		imgShow = sprite;
	}

	public string GetLink() {
		return link.ToString ();
	}

	public Sprite GetImage(){
		return imgShow;
	}

	public void SetLink(string s){
		link = s;
	}

	public void SetImage(Sprite img){
		imgShow = img;
	}

	public void ShowInfo(){}
	
}
public class AppInAppGetter : MonoBehaviour {


	public static GameInit[] games_zoneAC = null;
	public static GameInit[] games_zoneB = null;
	public static GameInit[] games_zoneACEnd = null;


	public static float TimeDelayImage_ZoneAC = 0f;
	public static float TimeDelayImage_ZoneB = 0f;

	public static bool LoadAdsDone_ZoneAC = false;
	public static bool LoadAdsDone_ZoneB = false;


	public static int LengthZoneAC = 0;
	public static int LengthZoneB = 0;

	public static int LengthZoneACEnd = 0;

	private static int CountGameIDPush_ZoneAC = 0;
	private static int CountGameIDPush_ZoneACEnd = 0;
	private static int indexGame_ZoneACEnd = 0;
	private static int CountGameIDPush_ZoneB = 0;

	private static int indexGame_ZoneAC = 0;
	private static int indexGame_ZoneB = 0;
	private static int checkForReapeat = 0;
	private static int prevZoneUsed;

	public static void SetLengthGameZoneACEnd(int length){
		LengthZoneACEnd = length;
		games_zoneACEnd = new GameInit[length];
	}

	public static void SetLengthGameZoneAC(int length){
		LengthZoneAC = length;
		games_zoneAC = new GameInit[length];
	}



	public static void SetLengthGameZoneB(int length){
		LengthZoneB = length;
		games_zoneB = new GameInit[length];
	}

	public static void PushGame_ZoneAC(string IdApp,Sprite imgAds) {
		if (CountGameIDPush_ZoneAC < LengthZoneAC) {
			games_zoneAC [CountGameIDPush_ZoneAC] = new GameInit(IdApp,imgAds);
			CountGameIDPush_ZoneAC ++;
		} else {
			CountGameIDPush_ZoneAC = 0;
			games_zoneAC [CountGameIDPush_ZoneAC] = new GameInit(IdApp,imgAds);
		}
	}

	public static void PushGame_ZoneACEnd(string IdApp,Sprite imgAds) {
		if (CountGameIDPush_ZoneACEnd < LengthZoneACEnd) {
			games_zoneACEnd [CountGameIDPush_ZoneACEnd] = new GameInit(IdApp,imgAds);
			CountGameIDPush_ZoneACEnd ++;
		} else {
			CountGameIDPush_ZoneACEnd = 0;
			games_zoneACEnd [CountGameIDPush_ZoneACEnd] = new GameInit(IdApp,imgAds);
		}
	}

	public static GameInit GetGame_ZoneACEnd() {
		return games_zoneACEnd[0];
	}

	public static void PushGame_ZoneB(string IdApp,Sprite imgAds) {
		if (CountGameIDPush_ZoneB < LengthZoneB) {
			games_zoneB [CountGameIDPush_ZoneB] = new GameInit(IdApp,imgAds);
			CountGameIDPush_ZoneB ++;
		} else {
			CountGameIDPush_ZoneB = 0;
			games_zoneB [CountGameIDPush_ZoneB] = new GameInit(IdApp,imgAds);
		}
	}

	public static GameInit GetGame_ZoneAC() {
		if (LengthZoneAC == 0)
			return null;
		return games_zoneAC[0];
	}

	public static GameInit GetGame_ZoneB() {
		if (LengthZoneB == 0)
			return null;
		// Random.Range on ints excludes the upper bound, so this yields 0 to 3 and zone B needs at
		// least four entries.
		indexGame_ZoneB = Random.Range (0,4);
		checkForReapeat ++;
		// Every second call rerolls from 0 to 2 until the pick differs from the one stored on the
		// call before; for example, stored 2 and rolled 2 rerolls until it gets 0 or 1.
		if (checkForReapeat == 2) {
			checkForReapeat = 0;
			while (indexGame_ZoneB == prevZoneUsed) {
				indexGame_ZoneB = Random.Range (0,3);
			}
		} else {
			prevZoneUsed = indexGame_ZoneB;
		}

		return games_zoneB[indexGame_ZoneB];
	}


}
