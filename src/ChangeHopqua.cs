/*
 * ChangeModel shows every ItemManager in Model and runs its AutoChange; on the end screen it first
 * swaps the banner for menu1 and menu2 when TestConnect reports a connection, and it bounce-tweens
 * ScrollTarget and activates NextBt.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;


public class ChangeHopqua : MonoBehaviour {
	public ItemManager[] Model;
	public ActiveToPlay NextBt;
	public bool IsNextGui;
	public bool isEnd;
	public Transform ScrollTarget;
	private TestConnect Connect;
	private bool IsActiveNext=false;
	public GameObject menu1,menu2;
	private bool showEndOnce = true;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
	public void ChangeModel()
	{
		if (isEnd) {
			Debug.Log ("aaa");
			// The flag clears before the connection check, so if there is no connection on the
			// first call the menus are not shown on later calls.
			if (showEndOnce) {
				showEndOnce = false;
				Connect = GameObject.Find ("LoadAdsApp").GetComponent<TestConnect> ();
				if (Connect.Connected) {
					MyAdsManager.HideBanner ();
					GameObject.Find ("Main Camera").GetComponent<FullScreen> ().EnableBanner = false;
					menu1.SetActive (true);
					menu2.SetActive (true);
				}
			}
		}

		foreach(ItemManager item in Model)
		{
			item.gameObject.SetActive(true);
			item.AutoChange();
		}
		// IsActiveNext is set only when NextBt exists, so with NextBt null the scroll tween runs
		// on every call.
		if(IsNextGui && !IsActiveNext)
		{
			TweenParms parms = new TweenParms();
			parms.Ease(EaseType.EaseOutBounce);
			parms.Prop("anchoredPosition3D", ScrollTarget.position - new Vector3(3, 0, 0));
			HOTween.To(ScrollTarget.transform,0.7f,parms);

		}
		if(NextBt!=null && !IsActiveNext)
		{
			IsActiveNext=true;
			NextBt.Active();
		}
	}
}
