// Jobs 12 to 16: balloons, dress-up, gifts, the dog and the step flow between a level's steps.
using UnityEngine;
using Xunit;

/// <summary>
/// Steps through a level's later stages: balloons from a pump, two dress reveals, dress-up choices
/// and reset, a necklace clone, gifts passed between characters and feeding the dog. It also covers
/// an intro handing over to its first GUI, press versus scroll on a list button and a tap during a
/// pause. Most tests send script messages with SendMessage, let time pass with Engine.Run or
/// Frames, and then check which objects are shown, hidden or destroyed and which sprites show. A
/// finished level is seen through FinishScreen's panel and, in two tests, the UnlockLevel1
/// preference.
/// </summary>
public class StepFlowTests : HostTest
{
	// Counts the copies that wake: a prefab stays inactive, so only its clones count.
	class Spawned : MonoBehaviour
	{
		/// <summary>
		/// Static and incremented on each Awake, so it spans every clone in a test. HostTest does
		/// not reset it, so tests zero it before counting.
		/// </summary>
		public static int Count;
		void Awake() { Count++; }
	}

	static Sprite Shown(Component c)
	{
		return c.GetComponent<SpriteRenderer>().sprite;
	}

	static FinishScreen Finish(out GameObject panel)
	{
		// The panel starts inactive; tests read panel.activeSelf to see that the level finished.
		FinishScreen f = Make("Finish").AddComponent<FinishScreen>();
		f.Panel = panel = Make("Panel");
		f.SoundPlay = MakeSoundEffect();
		return f;
	}

	// The pump with its four balloon buttons; each balloon flies off to y 10 in 1 s when done.
	static Bombong Pump(out CreatBongPrefab[] spawners)
	{
		GameObject go = Make("Pump");
		go.AddComponent<TweenManager>();
		Bombong b = go.AddComponent<Bombong>();
		b.BomAni = go.AddComponent<Animator>();
		b.imgsClone = new Sprite[4];
		// The balloon prefab stays inactive; its Spawned component counts the copies made from it.
		b.BongbayPrefab = Make("Bong");
		b.BongbayPrefab.AddComponent<SpriteRenderer>();
		b.BongbayPrefab.AddComponent<Spawned>();
		b.BongbayPrefab.AddComponent<Bongbay>();
		TweenManager fly = b.BongbayPrefab.AddComponent<TweenManager>();
		fly.posNew = new Vector3(0, 10, 0);
		fly.TimeMove = 1;
		b.CurrentGui = Make("Gui5");
		b.CurrentGui.AddComponent<TweenManager>();
		// The camera is a bare transform; the first test expects it at x = 10 after the fourth
		// balloon.
		b.MainCam = Make("Cam").transform;
		b.gui6 = Make("Gui6");
		go.SetActive(true);
		spawners = new CreatBongPrefab[4];
		for(int i = 0; i < 4; i++)
		{
			spawners[i] = Make("Spawner" + i).AddComponent<CreatBongPrefab>();
			// Each spawner gets the pump as Control; Creat1 to Creat4 are sent to spawners 0 to 3.
			spawners[i].Control = b;
			spawners[i].gameObject.SetActive(true);
		}
		return b;
	}

	[Fact]
	public void FourBalloonsFlyOffThenTheCameraMovesOnAndTheDogFinishesTheLevel()
	{
		CreatBongPrefab[] sp;
		Bombong b = Pump(out sp);
		Bongbay bb = b.BongbayPrefab.GetComponent<Bongbay>();
		bb.SoundPlay = MakeSoundEffect();
		bb.EffManager = MakeEffManager();
		GameObject dog = Make("Dog");
		dog.transform.parent = b.gui6.transform;
		BongAction act = dog.AddComponent<BongAction>();
		act.DogAni = dog.AddComponent<Animator>();
		act.SoundPlay = bb.SoundPlay;
		act.effManager = bb.EffManager;
		act.effTransform = dog.transform;
		GameObject panel;
		act.FinishSc = Finish(out panel);
		dog.SetActive(true);
		for(int i = 0; i < 4; i++)
		{
			// The camera must not move before all four balloons are done.
			Assert.Equal(0f, b.MainCam.position.x);
			sp[i].SendMessage("Creat" + (i + 1));
			// Sending Done to the clone and then running 4.1 s leaves no clone for the next
			// round's Find.
			GameObject.Find("Bong(Clone)").SendMessage("Done");
			Engine.Run(4.1f);
			Assert.Null(GameObject.Find("Bong(Clone)"));
		}
		Engine.Run(3);
		// Three more seconds after the fourth balloon bring the camera to x = 10 and show gui6.
		Assert.Equal(10f, b.MainCam.position.x);
		Assert.True(b.gui6.activeSelf);
		dog.SendMessage("Done");
		// 2.1 s after the dog's Done, the panel is open and UnlockLevel1 is 1.
		Engine.Run(2.1f);
		Assert.True(panel.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockLevel1"));
	}

	[Fact]
	public void ASecondBalloonWaitsUntilTheFirstHasInflated()
	{
		CreatBongPrefab[] sp;
		Pump(out sp);
		Spawned.Count = 0;
		sp[0].SendMessage("Creat1");
		sp[1].SendMessage("Creat2");
		// With both requests sent in one frame, one clone wakes and the second spawner survives.
		Frames(1);
		Assert.Equal(1, Spawned.Count);
		Assert.True(sp[1] != null);
		// After 3.1 s, resending Creat2 wakes a second clone and destroys that spawner, which ==
		// null detects through Unity's overloaded equality.
		Engine.Run(3.1f);
		sp[1].SendMessage("Creat2");
		Frames(1);
		Assert.Equal(2, Spawned.Count);
		Assert.True(sp[1] == null);
	}

	[Fact]
	public void BothRevealsDressTheCharactersAndTheSecondFinishesTheLevel()
	{
		Control2 c = Make("Control2").AddComponent<Control2>();
		c.Ao = Make("Ao");
		c.Vay = Make("Vay");
		c.Vongsang1 = Make("Glow1");
		c.Vongsang2 = Make("Glow2");
		c.Intro3 = Make("Intro3");
		c.Gui1 = Make("Gui1");
		c.Gui1.AddComponent<TweenManager>();
		c.Char1 = Make("Char1");
		SkeletonAnimation skel = c.Char1.AddComponent<SkeletonAnimation>();
		c.Char1.AddComponent<TweenManager>();
		c.Char2 = Make("Char2");
		Lv2_ChangeDress dress = c.Char2.AddComponent<Lv2_ChangeDress>();
		dress.Ao1 = Make("Ao1");
		dress.Vay1 = Make("Vay1");
		dress.Ao2 = Make("Ao2");
		c.Char2.AddComponent<AudioSource>();
		CharControl cc = c.Char2.AddComponent<CharControl>();
		cc.MouthAni = c.Char2.AddComponent<Animator>();
		cc.audio_smile = new AudioClip[1];
		GameObject panel;
		c.finishsc = Finish(out panel);
		c.gameObject.SetActive(true);
		c.SendMessage("ShowDoneItem1");
		// 5.6 s after ShowDoneItem1, the skeleton plays "suite", and Ao, Gui1 and Char1 are
		// destroyed.
		Engine.Run(5.6f);
		Assert.Equal("suite", skel.AnimationName);
		Assert.True(c.Ao == null && c.Gui1 == null && c.Char1 == null);
		Assert.True(c.Intro3.activeSelf && !c.Vongsang1.activeSelf);
		c.SendMessage("ShowDoneItem2");
		// 6.1 s after ShowDoneItem2, Ao2 shows, Ao1, Vay1 and Vay are gone, and the panel is open.
		Engine.Run(6.1f);
		Assert.True(dress.Ao2.activeSelf && dress.Ao1 == null && dress.Vay1 == null && c.Vay == null);
		Assert.True(panel.activeSelf);
	}

	static T Item<T>(Sprite def, params Sprite[] items) where T : ItemManager
	{
		GameObject go = Make(typeof(T).Name);
		// The sprite set at build time is the default that ResetAll brings back.
		go.AddComponent<SpriteRenderer>().sprite = def;
		T m = go.AddComponent<T>();
		m.items = items;
		go.SetActive(true);
		return m;
	}

	[Fact]
	public void DressUpButtonsCycleAndPickItemsAndResetBringsBackTheDefaults()
	{
		Sprite a = MakeSprite(), b = MakeSprite(), def = MakeSprite();
		ItemManager hat = Item<ItemManager>(def, a, b);
		ItemCanh wing = Item<ItemCanh>(def, a, b);
		GameObject next = MakeBox("Next", 5);
		next.GetComponent<Collider2D>().enabled = false;
		ChangeHopqua hop = Make("Hop").AddComponent<ChangeHopqua>();
		hop.Model = new[] { hat };
		hop.NextBt = next.AddComponent<ActiveToPlay>();
		hop.IsNextGui = true;
		// A RectTransform at (2, 1) serves as the list that the first choice moves.
		hop.ScrollTarget = new GameObject("List", typeof(RectTransform)).transform;
		hop.ScrollTarget.position = new Vector3(2, 1, 0);
		ChangeCanh canh = Make("Canh").AddComponent<ChangeCanh>();
		canh.Model = wing;
		// With indexModel 1, one ChangeModel on the wing shows b, the second item.
		canh.indexModel = 1;
		canh.myGUI = Make("Wings");
		canh.myGUI.SetActive(true);
		canh.GUIParent = Make("Menu");
		ResetDressup reset = Make("Reset").AddComponent<ResetDressup>();
		reset.ItemManagersReset = new[] { hat };
		reset.ItemCanhReset = wing;
		next.SetActive(true);
		hop.SendMessage("ChangeModel");
		Assert.True(next.GetComponent<Collider2D>().enabled);
		// The first choice bounces the list 3 to the left; later ones leave it.
		Engine.Run(0.8f);
		// Moving (2, 1) by 3 to the left gives (-1, 1), reached within 0.8 s.
		Assert.Equal(new Vector3(-1, 1, 0), hop.ScrollTarget.position);
		hop.SendMessage("ChangeModel");
		Engine.Run(0.8f);
		Assert.Equal(new Vector3(-1, 1, 0), hop.ScrollTarget.position);
		Assert.Same(b, Shown(hat));
		hop.SendMessage("ChangeModel");
		// Three calls show a, b and then a again, so the items cycle.
		Assert.Same(a, Shown(hat));
		canh.SendMessage("ChangeModel");
		Assert.Same(b, Shown(wing));
		Assert.True(canh.GUIParent.activeSelf && !canh.myGUI.activeSelf);
		reset.SendMessage("ResetAll");
		Assert.Same(def, Shown(hat));
		Assert.Same(def, Shown(wing));
		hop.SendMessage("ChangeModel");
		// After ResetAll the cycle starts over at a.
		Assert.Same(a, Shown(hat));
	}

	[Fact]
	public void TheNecklaceButtonMakesOneIndexedCloneThenSwapsTheMenu()
	{
		CreatCloneItemVongco v = Make("Vongco", 2, 3, 5).AddComponent<CreatCloneItemVongco>();
		v.Prefab = Make("Necklace");
		v.Prefab.AddComponent<SpriteRenderer>();
		v.Prefab.AddComponent<ItemVongcoClone>();
		v.Prefab.AddComponent<Spawned>();
		v.imgClone = MakeSprite();
		v.myIndex = 2;
		v.CurrentGui = Make("Menu");
		v.NextGUI = Make("Next");
		Spawned.Count = 0;
		v.SendMessage("Creat");
		Frames(1);
		// A second Creat sent one frame later makes no second clone.
		v.SendMessage("Creat");
		Engine.Run(1.1f);
		GameObject clone = GameObject.Find("Necklace(Clone)");
		Assert.Equal(1, Spawned.Count);
		Assert.Same(v.imgClone, Shown(clone.transform));
		Assert.Equal(2, clone.GetComponent<ItemVongcoClone>().index);
		// The clone takes the button's x and y but z 0: (2, 3, 5) gives (2, 3, 0).
		Assert.Equal(new Vector3(2, 3, 0), clone.transform.position);
		Assert.True(v.CurrentGui == null && v.NextGUI.activeSelf);
	}

	[Fact]
	public void EachTapSendsAGiftToTheNextCharacterAndTheLastFinishesTheLevel()
	{
		GameObject panel;
		FinishScreen fin = Finish(out panel);
		SoundEffect sound = MakeSoundEffect();
		EffDoneAction eff = MakeEffManager();
		GameObject[] chars = new GameObject[2];
		// Built from the last one down, so chars[1] already exists when chars[0] takes it as
		// NextChar; the last character's NextChar is null.
		for(int i = 1; i >= 0; i--)
		{
			chars[i] = Make("Char" + i);
			ReceiveGift r = chars[i].AddComponent<ReceiveGift>();
			chars[i].AddComponent<Animator>();
			chars[i].AddComponent<TweenManager>();
			r.Gift = Make("Gift" + i);
			r.SoundPlay = sound;
			r.effManager = eff;
			r.finishsc = fin;
			r.NextChar = i == 0 ? chars[1] : null;
		}
		chars[0].SetActive(true);
		GameObject box = MakeBox("Tangqua", 5);
		Tangqua t = box.AddComponent<Tangqua>();
		t.hopqua = Make("Hopqua");
		t.myHelp = Make("Help");
		t.CharsReceiveGift = chars;
		box.AddComponent<ActiveToPlay>();
		box.SetActive(true);
		Tap(new Vector3(5, 0, 0));
		Engine.Run(2.6f);
		// After 2.6 s the first gift exists, the first character is destroyed and the second is
		// shown, while the panel stays closed.
		Assert.True(GameObject.Find("Gift0") != null && chars[0] == null && chars[1].activeSelf);
		Assert.False(panel.activeSelf);
		// The animation event that hands the gift box back.
		box.SendMessage("Active");
		// The second tap goes to the last character, whose NextChar is null; 3.6 s later the
		// finish panel is open.
		Tap(new Vector3(5, 0, 0));
		Engine.Run(3.6f);
		Assert.True(panel.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockLevel1"));
	}

	[Fact]
	public void FeedingTheDogOnceOpensTheNextItemAndASecondTapIsIgnored()
	{
		GameObject dog = MakeBox("Dog");
		DogEat d = dog.AddComponent<DogEat>();
		Animator ani = dog.AddComponent<Animator>();
		d.Head = Make("Head");
		d.Head.AddComponent<Animator>();
		HeadDog head = d.Head.AddComponent<HeadDog>();
		d.myhelp = Make("Help");
		d.myhelp.SetActive(true);
		d.Thucan = Make("Food");
		d.Thucan.AddComponent<TweenManager>();
		d.SoundPlay = MakeSoundEffect();
		d.EffManager = MakeEffManager();
		GameObject next = MakeBox("Bone", 5);
		next.GetComponent<Collider2D>().enabled = false;
		d.NextItem = next.AddComponent<ActiveToPlay>();
		next.SetActive(true);
		d.Head.SetActive(true);
		dog.SetActive(true);
		Tap(Vector3.zero);
		// Tapping the dog turns HeadDog off, hides the hint and sets the state to 3.
		Assert.False(head.enabled || d.myhelp.activeSelf);
		Assert.Equal(3, ani.GetInteger("state"));
		Engine.Run(6.1f);
		// 6.1 s later the head is back on, the food is destroyed and the bone's collider is on.
		Assert.True(head.enabled && d.Thucan == null);
		Assert.True(next.GetComponent<Collider2D>().enabled);
		Tap(Vector3.zero);
		// A second tap leaves HeadDog on and the state at 0.
		Assert.True(head.enabled);
		Assert.Equal(0, ani.GetInteger("state"));
	}

	[Fact]
	public void AnIntroHandsOverToTheFirstStepWhoseButtonOpensTheNext()
	{
		GameObject intro = Make("Intro");
		intro.AddComponent<AudioSource>();
		Lv5_intro li = intro.AddComponent<Lv5_intro>();
		// The clip lasts 2 s; the checks below fall just before and after its end.
		li.audio_intro = new AudioClip("intro", 2);
		li.TextIntro = Make("Text");
		li.NPC = Make("Npc");
		SkeletonAnimation npc = li.NPC.AddComponent<SkeletonAnimation>();
		li.NPC.AddComponent<TweenManager>();
		li.GrIntro = intro;
		GameObject gui1 = li.NextGUI = Make("Gui1");
		NextGUI ng = gui1.AddComponent<NextGUI>();
		ng.NextGr = new[] { Make("Gui2") };
		ng.CurrGr = new[] { gui1 };
		GameObject bt = MakeBox("Button");
		// The button is a child of Gui1, so it is out of play until the intro shows Gui1.
		bt.transform.parent = gui1.transform;
		TweenPress tp = bt.AddComponent<TweenPress>();
		tp.EnableCallback = true;
		tp.OJCallback = gui1;
		tp.MessageCallback = "ShowEffDone";
		bt.SetActive(true);
		intro.SetActive(true);
		intro.SendMessage("BeginTalk");
		intro.SendMessage("Talk");
		Assert.True(li.TextIntro.activeSelf);
		Assert.Equal("talk", npc.AnimationName);
		// Past the clip's 2 s, the NPC plays "stand" and the text is hidden. One more second shows
		// Gui1 and destroys the intro and the NPC.
		Engine.Run(2.1f);
		Assert.Equal("stand", npc.AnimationName);
		Assert.False(li.TextIntro.activeSelf);
		Engine.Run(1);
		Assert.True(gui1.activeSelf && intro == null && li.NPC == null);
		// The tap on the button at the origin sends ShowEffDone to Gui1; three frames later Gui2
		// shows and Gui1 is destroyed.
		Tap(Vector3.zero);
		Frames(3);
		Assert.True(ng.NextGr[0].activeSelf && gui1 == null);
	}

	[Fact]
	public void AListButtonTakesALongDragForAScrollButAShortOneForATap()
	{
		MakeCamera();
		GameObject popup = Make("Popup");
		popup.AddComponent<ClosePopup>().parent = popup;
		GameObject bt = MakeBox("Close");
		bt.transform.parent = popup.transform;
		TweenPress tp = bt.AddComponent<TweenPress>();
		// The chained assignment sets both PressInUI and EnableCallback.
		tp.PressInUI = tp.EnableCallback = true;
		tp.OJCallback = popup;
		tp.MessageCallback = "Close";
		bt.SetActive(true);
		popup.SetActive(true);
		// A 0.5 drag leaves the popup open, while a 0.3 drag lets Close destroy it, so the cutoff
		// lies between 0.3 and 0.5.
		Drag(Vector3.zero, new Vector3(0.5f, 0, 0));
		Engine.PointerUp();
		Frames(4);
		Assert.True(popup != null);
		Drag(Vector3.zero, new Vector3(0.3f, 0, 0));
		Engine.PointerUp();
		Frames(4);
		Assert.True(popup == null);
	}

	[Fact]
	public void AMagicTapIsIgnoredWhilePausedAndFinishesTheLevelOnceResumed()
	{
		GameObject box = MakeBox("Wand");
		ShowEffMagic m = box.AddComponent<ShowEffMagic>();
		m.effMagic = Make("Magic");
		m.myHelp = Make("Help");
		m.myHelp.SetActive(true);
		GameObject panel;
		m.finishSc = Finish(out panel);
		box.SetActive(true);
		Time.timeScale = 0;
		// At timeScale 0, the tap shows no magic and keeps the hint.
		Tap(Vector3.zero);
		Assert.False(m.effMagic.activeSelf);
		Assert.True(m.myHelp.activeSelf);
		Time.timeScale = 1;
		Tap(Vector3.zero);
		Assert.True(m.effMagic.activeSelf && !m.myHelp.activeSelf);
		// The finish panel opens within 5.1 s of the tap made after resuming.
		Engine.Run(5.1f);
		Assert.True(panel.activeSelf);
	}
}
