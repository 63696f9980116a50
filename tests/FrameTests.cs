// The game's frame around the levels: splash, sound switch, remote settings, loading screen, level
// map, quit dialog and cross-promotion.
using System.Linq;
using UnityEngine;
using Xunit;

public class FrameTests : HostTest
{
	public FrameTests()
	{
		// Zone B's slots are static; a fresh test starts with none.
		AppInAppGetter.SetLengthGameZoneB(0);
	}

	// LoadAdsApp with TestConnect checking link, once a check has answered.
	static TestConnect Connect(string link)
	{
		// Make gives an inactive object, so LinkCheck is set before SetActive. SetActive is what
		// triggers Awake and OnEnable on TestConnect.
		GameObject app = Make("LoadAdsApp");
		TestConnect c = app.AddComponent<TestConnect>();
		c.LinkCheck = link;
		app.SetActive(true);
		// Until runs frames until the condition holds and gives false if it never does. The test
		// then fails here when the link cannot be reached.
		Assert.True(Until(() => c.Connected));
		return c;
	}

	// The music object "BG", inactive, with its music clip.
	static Sound Bg()
	{
		Sound s = Make("BG").AddComponent<Sound>();
		s.audioBG = s.GetComponent<AudioSource>();
		s.audioBG.clip = new AudioClip("music", 60);
		return s;
	}

	[Fact]
	public void SplashPlaysTheIntroThenStartsTheMusicAndLoadsHome()
	{
		Sound s = Bg();
		GameObject bg = s.gameObject;
		// GetComponent in Bg took the first AudioSource for audioBG. This second source holds the
		// intro, so the two clips play separately.
		s.audio_NPT = bg.AddComponent<AudioSource>();
		s.audio_NPT.clip = new AudioClip("intro", 6);
		bg.SetActive(true);
		Frames(1);
		Assert.True(s.audio_NPT.isPlaying);
		// For 240 frames the intro holds everything back: no scene is loaded and the music is
		// silent. Fifteen frames later Home is loaded and the music plays.
		Frames(240);
		Assert.Null(Loaded);
		Assert.False(s.audioBG.isPlaying);
		Frames(15);
		Assert.Equal("Home", Loaded);
		// The s && part uses Object's bool conversion, so the assert also fails if the Sound
		// object was destroyed when Home loaded.
		Assert.True(s && s.audioBG.isPlaying);
	}

	[Fact]
	public void SoundButtonTurnsEverySoundOffAndTheMusicBackOn()
	{
		Sound s = Bg();
		GameObject bg = s.gameObject;
		s.audioTouch = bg.AddComponent<AudioSource>();
		s.audioTouch.clip = new AudioClip("touch", 1);
		bg.SetActive(true);
		s.audioBG.Play();
		GameObject button = Make("Sound");
		SpriteRenderer icon = button.AddComponent<SpriteRenderer>();
		SoundSetting set = button.AddComponent<SoundSetting>();
		set.sprite_music = MakeSprite();
		set.sprite_nomusic = MakeSprite();
		button.SetActive(true);
		Frames(1);
		Assert.Same(set.sprite_music, icon.sprite);
		button.SendMessage("Setting");
		// A touch sound is tried right after the press so the assert below can show it stays
		// silent.
		s.PlaySoundTouch();
		// IsSound 1 means sound off and 0 means sound on, as the two presses show.
		Assert.Equal(1, PlayerPrefs.GetInt("IsSound"));
		Assert.Same(set.sprite_nomusic, icon.sprite);
		Assert.False(s.audioBG.isPlaying || s.audioTouch.isPlaying);
		// The second press flips everything back: IsSound becomes 0, the music sprite returns and
		// the background music restarts without any Play call here.
		button.SendMessage("Setting");
		Assert.Equal(0, PlayerPrefs.GetInt("IsSound"));
		Assert.Same(set.sprite_music, icon.sprite);
		Assert.True(s.audioBG.isPlaying);
	}

	[Fact]
	public void RemoteSettingsDriveTheLoadingAndPrivacyAndFeedTheAdImages()
	{
		using LocalServer srv = new LocalServer();
		string u = srv.Url;
		// The two PNGs differ in width, 8 and 6, so the widths asserted below show which URL fed
		// which sprite.
		srv.Page("ok", "ok").Page("a.png", LocalServer.Png(8, 4)).Page("b.png", LocalServer.Png(6, 2));
		// The settings are pipe-separated key=value pairs. The first id/img pair (ac, a.png) ends
		// in zone AC and the second (xml, b.png) in LoadXmlImage, as the width asserts show.
		srv.Page("set", "parent=on|policy=off|case=3|load=7|show=1|id=ac|img=" + u + "a.png|id=xml|img=" + u + "b.png");
		// The end settings swap the images: ace gets b.png (width 6) and xmle gets a.png (width
		// 8).
		srv.Page("end", "id=ace|img=" + u + "b.png|id=xmle|img=" + u + "a.png");
		GameObject app = Connect(u + "ok").gameObject;
		LoadRemotePolicy p = app.AddComponent<LoadRemotePolicy>();
		p.LinkServer = u + "set";
		p.LinkServerForEnd = u + "end";
		LoadXmlImage x = app.AddComponent<LoadXmlImage>();
		app.AddComponent<LoadAdsInApp>();
		// The end settings come 3 s later.
		Assert.True(Until(() => x.mySprite && x.mySpriteEnd && AppInAppGetter.games_zoneAC[0] != null && AppInAppGetter.games_zoneACEnd[0] != null));
		// Traced from the page: case=3, load=7 and show=1 become caseToUse 3, loadTime 7 and
		// showTime 1.
		Assert.Equal(new[] { 3, 7, 1 }, new[] { p.caseToUse, p.loadTime, p.showTime });
		Assert.Equal("xml 6 xmle 8", x.GooglePlayId + " " + x.mySprite.texture.width + " " + x.GooglePlayIdEnd + " " + x.mySpriteEnd.texture.width);
		Assert.Equal("ac 8", AppInAppGetter.games_zoneAC[0].link + " " + AppInAppGetter.games_zoneAC[0].imgShow.texture.width);
		Assert.Equal("ace 6", AppInAppGetter.games_zoneACEnd[0].link + " " + AppInAppGetter.games_zoneACEnd[0].imgShow.texture.width);

		GameObject privacy = Make("BtPrivacy"), popup = Make("Popup");
		popup.SetActive(true);
		GameObject home = Make("Home");
		RemoteControlPolicy rc = home.AddComponent<RemoteControlPolicy>();
		rc.BtPrivacy = privacy;
		rc.PopUpPolicy_destroy = popup;
		home.SetActive(true);
		// With parent=on and policy=off fetched above, two frames after Home starts the privacy
		// button is shown and the policy popup is hidden.
		Frames(2);
		Assert.True(privacy.activeSelf);
		Assert.False(popup.activeSelf);

		GameObject terms = Make("Terms");
		terms.AddComponent<TermOfUse>();
		terms.SetActive(true);
		// All three messages are sent in a row. The popup closes at once, but the
		// PrivacyPolicy.php link only appears in Output, and HomeLoading only loads, after one
		// more frame.
		terms.SendMessage("OpenLinkHome");
		terms.SendMessage("PressOK");
		terms.SendMessage("ClosePopup");
		Assert.False(terms.activeSelf);
		Frames(1);
		Assert.Contains("PrivacyPolicy.php", Output.ToString());
		Assert.Equal("HomeLoading", Loaded);
	}

	[Fact]
	public void SettingsParseOnlyLowercaseOnAndStopAtANonNumericNumber()
	{
		using LocalServer srv = new LocalServer();
		// Page a has "On" with a capital, which is not read as on, so the preset On becomes Off;
		// its policy=on turns the preset Off to On.
		srv.Page("a", "parent=On|policy=on|case=1|load=0|show=3|id=a|img=none|id=b|img=none");
		// On page b, case=x is not a number. The one FormatException comes from it, and bad keeps
		// 2, 5, 2, Off and On, none of which come from page b.
		srv.Page("b", "parent=on|policy=off|case=x|load=9|show=9|id=a|img=none|id=b|img=none");
		GameObject app = Make("LoadAdsApp");
		LoadRemotePolicy good = app.AddComponent<LoadRemotePolicy>();
		good.LinkServer = srv.Url + "a";
		good.BtPrivacyShow = LoadRemotePolicy.ParentsControl.On;
		good.PolicyShow = LoadRemotePolicy.PolicyControl.Off;
		app.AddComponent<LoadXmlImage>();
		app.AddComponent<LoadAdsInApp>();
		GameObject other = Make("Other");
		LoadRemotePolicy bad = other.AddComponent<LoadRemotePolicy>();
		bad.LinkServer = srv.Url + "b";
		app.SetActive(true);
		other.SetActive(true);
		// This waits for two things: case 1 from page a arriving, and the single exception from
		// page b being recorded in Engine.Exceptions.
		Assert.True(Until(() => good.caseToUse == 1 && Engine.Exceptions.Count == 1));
		Assert.Equal(LoadRemotePolicy.ParentsControl.Off, good.BtPrivacyShow);
		Assert.Equal(LoadRemotePolicy.PolicyControl.On, good.PolicyShow);
		Assert.Equal(new[] { 0, 3 }, new[] { good.loadTime, good.showTime });
		Assert.IsType<System.FormatException>(Engine.Exceptions[0]);
		Engine.Exceptions.Clear();
		Assert.Equal(new[] { 2, 5, 2 }, new[] { bad.caseToUse, bad.loadTime, bad.showTime });
		Assert.Equal(LoadRemotePolicy.ParentsControl.Off, bad.BtPrivacyShow);
		Assert.Equal(LoadRemotePolicy.PolicyControl.On, bad.PolicyShow);
	}

	// LoadAdsApp's settings for the loading screen, as fetched earlier (disabled: no new fetch).
	static LoadRemotePolicy Policy(int useCase, int load, int show)
	{
		GameObject app = Make("LoadAdsApp");
		LoadRemotePolicy p = app.AddComponent<LoadRemotePolicy>();
		// Refresh calls Awake on activation but calls OnEnable only when the script is enabled.
		// Here only Awake runs.
		p.enabled = false;
		p.caseToUse = useCase;
		p.loadTime = load;
		p.showTime = show;
		app.SetActive(true);
		return p;
	}

	// The loading scene after its first frame; returns its canvas.
	static GameObject Loading()
	{
		GameObject canvas = Make("Canvas"), front = Make("LoadingFront"), go = Make("Loading");
		front.AddComponent<Animator>();
		go.AddComponent<LoadingScript>();
		canvas.SetActive(true);
		front.SetActive(true);
		go.SetActive(true);
		Frames(1);
		return canvas;
	}

	[Fact]
	public void LoadingShowsAnAdThenCountsDownAndLoadsTheChosenLevel()
	{
		// The scene number picks the level loaded at the end: 4 gives "Play4".
		PlayerPrefs.SetInt("Scene", 4);
		Policy(1, 2, 0);
		GameObject canvas = Loading();
		Animator bar = GameObject.Find("LoadingFront").GetComponent<Animator>();
		// On the first frame the canvas is hidden, the bar is stopped and one ad has been counted.
		// After 25 frames the canvas shows and the bar runs at speed 1. At frame 85 nothing is
		// loaded yet, and by frame 135 Play4 is.
		Assert.False(canvas.activeSelf || bar.enabled);
		Assert.Equal(1, MyAdsManager.GetNumAdsShow());
		Frames(25);
		Assert.True(canvas.activeSelf && bar.enabled);
		Assert.Equal(1f, bar.speed);
		Frames(60);
		Assert.Null(Loaded);
		Frames(50);
		Assert.Equal("Play4", Loaded);
	}

	[Fact]
	public void TheFourthInterstitialIsTheLastOne()
	{
		// SetStatic sets the private static count to 3, so the ad this loading shows is the
		// fourth.
		SetStatic(typeof(MyAdsManager), "numAdsShow", 3);
		PlayerPrefs.SetInt("Scene", 2);
		LoadRemotePolicy p = Policy(2, 3, 1);
		Loading();
		Frames(52);
		Assert.Equal(4, MyAdsManager.GetNumAdsShow());
		Assert.Equal("Play2", Loaded);
		Loaded = null;
		// After the fourth ad, a case 3 loading shows none: the count stays at 4, yet Play2
		// already loads within Loading's single frame.
		p.caseToUse = 3;
		Loading();
		Assert.Equal(4, MyAdsManager.GetNumAdsShow());
		Assert.Equal("Play2", Loaded);
	}

	// The level map after its first frame, with nine hints.
	static SelectControl Map()
	{
		GameObject go = Make("Map");
		SelectControl s = go.AddComponent<SelectControl>();
		go.AddComponent<PlayGame>();
		s.Zoom = go.AddComponent<Animator>();
		// These are nine Help objects, one per hint index 0 to 8, and Shown reads which of them
		// are active.
		s.Helps = Enumerable.Range(0, 9).Select(i => Make("Help")).ToArray();
		go.SetActive(true);
		Frames(1);
		return s;
	}

	[Fact]
	public void FinishingALevelOpensTheNextWhichTheMapScrollsToAndStarts()
	{
		// Levels 1 and 2 are open, and level 2 has just been played: Scene and IsPlayGameNext are
		// both 2.
		PlayerPrefs.SetInt("UnlockLevel1", 1);
		PlayerPrefs.SetInt("UnlockLevel2", 1);
		PlayerPrefs.SetInt("Scene", 2);
		PlayerPrefs.SetInt("IsPlayGameNext", 2);
		GameObject end = Make("Finish");
		FinishScreen f = end.AddComponent<FinishScreen>();
		f.Panel = Make("Panel");
		f.SoundPlay = MakeSoundEffect();
		end.SetActive(true);
		f.Finish();
		Assert.True(f.Panel.activeSelf);

		GameObject view = Make("View");
		TweenSrollEff_LevelChoose choose = view.AddComponent<TweenSrollEff_LevelChoose>();
		// Only L2 sits at (4, 2) and has the short move time of 1. That is why, after 55 frames,
		// the view is expected to be exactly at L2's position.
		choose.Target = new[] { Make("L1", 9).transform, Make("L2", 4, 2).transform, Make("L3", 7).transform };
		choose.TimeMove = new[] { 9f, 1f, 9f };
		view.AddComponent<TweenScrollEff>();
		view.SetActive(true);
		SelectControl map = Map();
		// Index 2, the hint for level 3, being lit means level 3 is now open and level 4 is not.
		// The hint sits on the level just before the first locked one.
		Assert.True(map.Helps[2].activeSelf);
		Frames(55);
		Assert.Equal(new Vector3(4, 2, 0), view.transform.position);
		// Choose3 hides the hint and sets the zoom Animator's state parameter to 3. HomeLoading
		// then follows between 70 and 76 frames later, with Scene and IsPlayGameNext both set to
		// 3.
		map.SendMessage("Choose3");
		Assert.False(map.Helps[2].activeSelf);
		Assert.Equal(3, map.Zoom.GetInteger("state"));
		Frames(70);
		Assert.Null(Loaded);
		Frames(6);
		Assert.Equal("HomeLoading", Loaded);
		Assert.Equal(3, PlayerPrefs.GetInt("Scene"));
		Assert.Equal(3, PlayerPrefs.GetInt("IsPlayGameNext"));
	}

	[Fact]
	public void MapHintsTheLevelBeforeTheFirstLockedOneAndNoneWhenTenAreOpen()
	{
		// First run: PlayGame opens level 1.
		Assert.Equal(new[] { 0 }, Shown(Map()));
		for(int i = 1; i <= 10; i++)
			PlayerPrefs.SetInt("UnlockLevel" + i, 1);
		// With levels 1 to 10 all open, none of them is locked, so no hint shows.
		Assert.Empty(Shown(Map()));
		PlayerPrefs.SetInt("UnlockLevel3", 0);
		SelectControl map = Map();
		// With level 3 locked, the level before it is 2, which is index 1.
		Assert.Equal(new[] { 1 }, Shown(map));
		map.SendMessage("Choose7");
		Assert.Empty(Shown(map));
	}

	/// <summary>
	/// This lists the indices of the active Help objects, for example [1] when the hint is on level
	/// 2.
	/// </summary>
	static int[] Shown(SelectControl map)
	{
		return Enumerable.Range(0, 9).Where(i => map.Helps[i].activeSelf).ToArray();
	}

	// Zone B's four slots, all the same ad.
	static void Ads()
	{
		// The length is set before pushing, and the four pushes fill slots 0 to 3.
		AppInAppGetter.SetLengthGameZoneB(4);
		for(int i = 0; i < 4; i++)
			AppInAppGetter.PushGame_ZoneB("app.id", MakeSprite());
	}

	static GameObject Button(GameObject dialog, string mess, float x, float y)
	{
		GameObject b = MakeBox(mess, x, y);
		PressButtonInDialogQuit p = b.AddComponent<PressButtonInDialogQuit>();
		p.mess = mess;
		p.OJReceive = dialog;
		return b;
	}

	static GameObject Slot(float x)
	{
		// The box is placed at x, 0, which is where the quit test taps to hit a slot: -2 for img1.
		GameObject s = MakeBox("Slot", x, 0);
		s.AddComponent<SpriteRenderer>();
		s.AddComponent<AppInAppAdsZoneB>();
		return s;
	}

	// The quit dialog, inactive, with its rate, quit and continue buttons and two ad slots.
	static DialogQuit Dialog()
	{
		GameObject go = Make("DialogQuit");
		DialogQuit d = go.AddComponent<DialogQuit>();
		d.bg1 = Make("bg1");
		d.bg2 = Make("bg2");
		d.frames = Make("frames");
		d.no2 = Make("no2");
		d.yes2 = Make("yes2");
		// Each button sits where the quit test taps it: rate at (0, 3), quit at (-2, -3) and
		// continue at (2, -3).
		d.rateButt = Button(go, "MoreGame", 0, 3);
		d.yes1 = Button(go, "QuitGame", -2, -3);
		d.no1 = Button(go, "ContinueGame", 2, -3);
		d.img1 = Slot(-2);
		d.img2 = Slot(2);
		return d;
	}

	[Fact]
	public void QuitDialogAdOpensItsStoreAndItsButtonsRateQuitOrContinue()
	{
		using LocalServer srv = new LocalServer().Page("ok", "ok");
		Connect(srv.Url + "ok");
		Ads();
		GameObject cam = Make("Main Camera");
		cam.AddComponent<FullScreen>().EnableBanner = true;
		cam.SetActive(true);
		DialogQuit d = Dialog();
		d.gameObject.SetActive(true);
		Tap(new Vector3(-2, 0, 0));
		Assert.Contains("OpenURL market://details?id=app.id", Output.ToString());
		Tap(new Vector3(0, 3, 0));
		Assert.Contains("OpenURL market://details?id=" + DialogQuit.myURL, Output.ToString());
		// timeScale is set to 0 before the quit and continue taps to show that each of them sets
		// it back to 1.
		Time.timeScale = 0;
		Tap(new Vector3(-2, -3, 0));
		Assert.Contains("Quit", Output.ToString());
		Assert.Equal(1, Time.timeScale);
		Time.timeScale = 0;
		// Output is cleared here, so the banner line checked below can only come from the continue
		// tap.
		Output.GetStringBuilder().Clear();
		Tap(new Vector3(2, -3, 0));
		Assert.False(d.gameObject.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("would show banner", Output.ToString());
	}

	[Fact]
	public void QuitDialogLayoutFollowsTheAdsAndTheConnectionEachTimeItOpens()
	{
		using LocalServer srv = new LocalServer().Page("ok", "ok");
		TestConnect c = Connect(srv.Url + "ok");
		DialogQuit d = Dialog();
		SpriteRenderer slot = d.img1.GetComponent<SpriteRenderer>();
		// Online, no zone B ad yet: the plain layout, slots open but empty.
		d.gameObject.SetActive(true);
		Assert.True(d.bg2.activeSelf && d.no2.activeSelf && d.img1.activeSelf);
		Assert.False(d.bg1.activeSelf || d.frames.activeSelf || d.rateButt.activeSelf || d.no1.activeSelf);
		Assert.Null(slot.sprite);
		d.gameObject.SetActive(false);
		// Once zone B holds ads, reopening the dialog switches to the ad layout, and the first
		// slot now shows a sprite.
		Ads();
		d.gameObject.SetActive(true);
		Assert.True(d.bg1.activeSelf && d.frames.activeSelf && d.rateButt.activeSelf && d.yes1.activeSelf && d.img2.activeSelf);
		Assert.False(d.bg2.activeSelf || d.no2.activeSelf || d.yes2.activeSelf);
		Assert.NotNull(slot.sprite);
		d.gameObject.SetActive(false);
		// A port taken from FreePort with no server behind it makes the check fail. Offline,
		// reopening hides the ad layout, the slots and the slot's renderer.
		c.LinkCheck = "http://127.0.0.1:" + LocalServer.FreePort() + "/";
		Assert.True(Until(() => !c.Connected));
		d.gameObject.SetActive(true);
		Assert.True(d.bg2.activeSelf && d.no2.activeSelf && d.yes2.activeSelf);
		Assert.False(d.bg1.activeSelf || d.frames.activeSelf || d.rateButt.activeSelf || d.yes1.activeSelf || d.img1.activeSelf);
		Assert.False(slot.enabled);
	}

	[Fact]
	public void PromoBannerCyclesTheSheetsQuartersAndOpensTheStoreOfTheOneShown()
	{
		using LocalServer srv = new LocalServer().Page("ok", "ok").Page("sheet.png", LocalServer.Png(200, 100));
		// The 200 by 100 sheet is cut into 100 by 50 quarters for ids a, b, c and d.
		Connect(srv.Url + "ok").gameObject.AddComponent<LoadAdsInApp>().ParseDataServer("a,b,c,d", srv.Url + "sheet.png");
		GameObject ad = MakeBox("Ad");
		SpriteRenderer r = ad.AddComponent<SpriteRenderer>();
		AppInAppAds a = ad.AddComponent<AppInAppAds>();
		a.isFirst = true;
		a.renderBG = Make("AdBG").AddComponent<SpriteRenderer>();
		ad.SetActive(true);
		Assert.True(Until(() => r.sprite));
		string shown = "";
		for(int i = 0; i < 5; i++, Frames(50))
			shown += r.sprite.rect.x + "," + r.sprite.rect.y + a.linkConnect + " ";
		// Traced: isFirst starts on the quarter at (0, 0) with id c, then shows (100, 0) d, (0,
		// 50) a and (100, 50) b, and wraps to c, changing every 50 frames.
		Assert.Equal("0,0c 100,0d 0,50a 100,50b 0,0c ", shown);
		// The loop's last Frames(50) runs after the fifth sample and moves the banner on to d.
		// That is why tapping it opens d's store.
		Tap(Vector3.zero);
		Assert.Contains("OpenURL market://details?id=d", Output.ToString());
	}

	[Fact]
	public void APromoBannerWithNoConnectionCheckInTheSceneStaysBlank()
	{
		// Zone ACEnd holds an ad, yet with no TestConnect object in the scene the banner still has
		// no sprite after 60 frames.
		AppInAppGetter.SetLengthGameZoneACEnd(1);
		AppInAppGetter.PushGame_ZoneACEnd("a,b,c,d", MakeSprite());
		GameObject ad = MakeBox("Ad");
		SpriteRenderer r = ad.AddComponent<SpriteRenderer>();
		ad.AddComponent<AppInAppAds>().renderBG = Make("AdBG").AddComponent<SpriteRenderer>();
		ad.SetActive(true);
		Frames(60);
		Assert.Null(r.sprite);
	}

	[Fact]
	public void ZoneBSheetIsCutIntoQuartersInIdOrderAndIdsPastFourGetNoImage()
	{
		using LocalServer srv = new LocalServer().Page("sheet.png", LocalServer.Png(200, 100));
		// The XML lists five ids, p to t, but the 200 by 100 sheet holds only four quarters.
		srv.Page("b.xml", "<?xml version=\"1.0\"?><ads><ids>p,q,r,s,t</ids><img>" + srv.Url + "sheet.png</img></ads>");
		GameObject go = Make("ZoneB");
		go.AddComponent<LoadAdsInApp_ZoneB>().LinkServer = srv.Url + "b.xml";
		go.SetActive(true);
		Assert.True(Until(() => AppInAppGetter.LengthZoneB == 5 && AppInAppGetter.games_zoneB[4] != null));
		// Traced: p gets (0, 50), q (100, 50), r (0, 0) and s (100, 0), so the top row goes first
		// because sprite rects count y from the bottom. t gets no image, shown as "-".
		Assert.Equal("p0,50 q100,50 r0,0 s100,0 t-", string.Join(" ", AppInAppGetter.games_zoneB.Select(g =>
			g.link + (g.imgShow ? g.imgShow.rect.x + "," + g.imgShow.rect.y : "-"))));
	}

	[Fact]
	public void PromoSlotsFillInOrderThenAPushPastTheEndRewritesSlotZero()
	{
		AppInAppGetter.SetLengthGameZoneAC(3);
		foreach(string id in "a b c d e f".Split(' '))
			AppInAppGetter.PushGame_ZoneAC(id, null);
		// Six pushes into three slots end as e, f, c. a, b and c fill slots 0 to 2, then d and e
		// each land in slot 0 and f in slot 1.
		Assert.Equal("e f c", string.Join(" ", AppInAppGetter.games_zoneAC.Select(g => g.link)));
		// The getter returns e, the ad now in slot 0.
		Assert.Equal("e", AppInAppGetter.GetGame_ZoneAC().link);
	}
}
