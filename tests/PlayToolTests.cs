// Jobs 8-11: the tools the player drags (drag and drop, wiping, nail care, scissors).
using UnityEngine;
using Xunit;

/// <summary>
/// Checks the tools the player drags. Each test builds inactive objects with the HostTest helpers,
/// wires their script fields and activates them only once wired. It then presses, drags and
/// releases the pointer and steps frames before checking colliders, active flags, names and
/// positions. Waiting, Char, MunScene, NailTarget and Cut build the parts several tests share;
/// MunScene leaves the dragged tool and the wiped mark in the fields tool and mun for the asserts.
/// A destroyed object is checked through UnityEngine.Object's bool conversion, so Assert.False on
/// an object means it is gone.
/// </summary>
public class PlayToolTests : HostTest
{
	/// <summary>
	/// Set by MunScene or by the test itself. xUnit makes a new instance for each test, so these
	/// fields never carry a value from one test into the next.
	/// </summary>
	GameObject tool, mun;

	// An item waiting its turn: its collider stays off until ActiveToPlay.Active.
	static ActiveToPlay Waiting(float x, float y)
	{
		GameObject go = MakeBox("Next", x, y);
		// The collider is off before the item wakes. A later assert that collider2D.enabled is
		// true therefore shows that the step under test opened the item, not the setup.
		go.GetComponent<BoxCollider2D>().enabled = false;
		ActiveToPlay a = go.AddComponent<ActiveToPlay>();
		go.SetActive(true);
		return a;
	}

	static CharControl Char()
	{
		GameObject go = Make("Char");
		go.AddComponent<AudioSource>();
		CharControl c = go.AddComponent<CharControl>();
		c.MouthAni = go.AddComponent<Animator>();
		// A one-slot array whose only entry is null.
		c.audio_smile = new AudioClip[1];
		go.SetActive(true);
		return c;
	}

	static GameObject Tweened(string name)
	{
		GameObject go = Make(name);
		go.AddComponent<TweenManager>();
		go.SetActive(true);
		return go;
	}

	static Collider2D Box(GameObject go)
	{
		// Returned as a Collider2D because tests use it both to wire Target fields and to check
		// whether a step switched the collider off or on.
		return go.GetComponent<BoxCollider2D>();
	}

	// The mouth wipe: a tissue at the origin with CleanMun and the mark "MunClean" at (3, 0).
	void MunScene(ActiveToPlay next, float alpha)
	{
		MakeCamera();
		// The mark sits at (3, 0), so Drag from the origin to (3, 0) ends on it; the tissue sits
		// at the origin, so the press lands on the tissue.
		mun = MakeBox("MunClean", 3, 0);
		// alpha is the mark's starting opacity: the wipe test passes 1 and the pause test passes
		// 0.3.
		mun.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
		tool = MakeBox("Tissue");
		CleanMun c = tool.AddComponent<CleanMun>();
		c.myDrap = tool.AddComponent<DrapItem>();
		c.SoundPlay = MakeSoundEffect();
		c.effManager = MakeEffManager();
		c.effTransform = tool.transform;
		c.effCleanDone = Make("Sparkle");
		c.NextItem = next;
		c.Char = Char();
		// Both wake only here, after every CleanMun field is set, since Unity runs a component's
		// Awake only once its object is active.
		mun.SetActive(true);
		tool.SetActive(true);
	}

	[Fact]
	public void DraggingTheCakeOntoItsPlateOpensTheNextItem()
	{
		MakeCamera();
		// The plate is at (5, 0) and half transparent; after the drop the test expects full
		// opacity and the plate's collider off.
		GameObject plate = MakeBox("Plate", 5, 0);
		plate.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
		GameObject cake = MakeBox("Cake");
		cake.AddComponent<DrapItem>();
		DrapCake d = cake.AddComponent<DrapCake>();
		d.Target = Box(plate);
		// The next item waits at (-5, 0), away from the drag path from (0, 0) to (5, 0).
		d.NextItem = Waiting(-5, 0);
		d.SoundPlay = MakeSoundEffect();
		d.effManager = MakeEffManager();
		GameObject look = Make("Look");
		look.transform.parent = cake.transform;
		look.SetActive(true);
		plate.SetActive(true);
		cake.SetActive(true);
		// The five frames move the pointer to x = 1, 2, 3, 4 and 5. There is no PointerUp, so the
		// drop asserted below happens while the pointer is still held on the plate.
		Drag(Vector3.zero, new Vector3(5, 0, 0));
		Frames(1);
		Assert.True(d.NextItem.collider2D.enabled);
		Assert.False(Box(plate).enabled);
		Assert.Equal(1f, plate.GetComponent<SpriteRenderer>().color.a);
		Assert.False(cake);
	}

	[Fact]
	public void AToolLetGoAwayFromItsTargetSlidesHomeAndHidesItsHint()
	{
		MakeCamera();
		// Pressed at (1, 1), the tool keeps no offset from the pointer. After a Drag to (4, 3)
		// through (1.6, 1.4), (2.2, 1.8), (2.8, 2.2) and (3.4, 2.6), its x is 4.
		GameObject t = MakeBox("Tool", 1, 1);
		GameObject help = Make("Help"), help2 = Make("Help2");
		t.AddComponent<ActiveToPlay>().Help = help;
		t.AddComponent<DrapItem>().Help2 = help2;
		help.SetActive(true);
		t.SetActive(true);
		Drag(new Vector3(1, 1, 0), new Vector3(4, 3, 0));
		Assert.Equal(4f, t.transform.position.x);
		// While the tool is held, the ActiveToPlay hint is hidden and the DrapItem hint Help2 is
		// shown.
		Assert.False(help.activeSelf);
		Assert.True(help2.activeSelf);
		Engine.PointerUp();
		// Twenty frames are 0.4 s at 0.02 s each; by then the tool is back at (1, 1) and Help2 is
		// hidden again.
		Frames(20);
		Assert.False(help2.activeSelf);
		Assert.Equal(1f, t.transform.position.x);
		Assert.Equal(1f, t.transform.position.y);
	}

	static GameObject NailTarget(float x, out GameObject hint, out GameObject placed)
	{
		// Hint and Placed are inactive children. A painted nail shows Placed and renames its
		// target to "TargetMongtay_Done".
		GameObject t = MakeBox("TargetMongtay", x, 0);
		hint = Make("Hint");
		placed = Make("Placed");
		hint.transform.parent = t.transform;
		placed.transform.parent = t.transform;
		t.SetActive(true);
		return t;
	}

	[Fact]
	public void APaintedNailIsMarkedDoneAndItsHintIsNoLongerShown()
	{
		MakeCamera();
		GameObject hintA, hintB, placed;
		GameObject a = NailTarget(3, out hintA, out placed);
		NailTarget(-3, out hintB, out _);
		tool = MakeBox("Paint");
		DrapBammongtay d = tool.AddComponent<DrapBammongtay>();
		d.myDrap = tool.AddComponent<DrapItem>();
		tool.AddComponent<ShowHelpMulti>().HelpEnds = new[] { hintA, hintB };
		tool.SetActive(true);
		Drag(Vector3.zero, new Vector3(3, 0, 0));
		Frames(1);
		Assert.Equal("TargetMongtay_Done", a.name);
		Assert.False(Box(a).enabled);
		Assert.True(placed.activeSelf);
		// The painted tool hides itself and is put back at x = 0, where the press below finds it
		// again.
		Assert.False(tool.activeSelf);
		Assert.Equal(0f, tool.transform.position.x);
		Engine.PointerUp();
		Frames(1);
		// Shown again, the tool hints only at the target left, and only while held.
		tool.SetActive(true);
		Engine.PointerDown(Vector3.zero);
		Frames(1);
		Assert.True(hintB.activeSelf);
		Assert.False(hintA.activeSelf);
		Engine.PointerUp();
		Frames(1);
		Assert.False(hintB.activeSelf);
	}

	[Fact]
	public void AFeatherLetGoOnTheHatSticksToItAndOneLetGoElsewhereIsDestroyed()
	{
		MakeCamera();
		GameObject hat = MakeBox("Hat", 4, 0);
		GameObject feather = MakeBox("Feather");
		feather.AddComponent<SpriteRenderer>();
		// The feather itself is never activated, so only its clones run; the drag that starts on
		// the button at the origin yields one clone.
		feather.AddComponent<DrapLongvu>().Target = Box(hat);
		GameObject button = MakeBox("Button");
		CreatClone c = button.AddComponent<CreatClone>();
		c.Prefab = feather;
		// A 2 by 2 sprite that appears nowhere else, so Assert.Same proves the clone shows
		// imgClone.
		c.imgClone = Sprite.Create(new Texture2D(2, 2), new Rect(0, 0, 2, 2), new Vector2(.5f, .5f));
		hat.SetActive(true);
		button.SetActive(true);
		Drag(Vector3.zero, new Vector3(4, 0, 0));
		Engine.PointerUp();
		Frames(1);
		GameObject stuck = GameObject.Find("Feather(Clone)");
		Assert.Same(hat.transform, stuck.transform.parent);
		Assert.Same(c.imgClone, stuck.GetComponent<SpriteRenderer>().sprite);
		// Renamed so that the next Find matches only a newer clone.
		stuck.name = "Stuck";
		// A drag to (-4, 0) misses the hat. That clone is destroyed, while the stuck one stays at
		// x = 4.
		Drag(Vector3.zero, new Vector3(-4, 0, 0));
		Engine.PointerUp();
		Frames(1);
		Assert.Null(GameObject.Find("Feather(Clone)"));
		Assert.Equal(4f, stuck.transform.position.x);
	}

	[Fact]
	public void WipingTheMouthThenThePowderOpensTheNextItem()
	{
		GameObject brush = MakeBox("Brush", 0, 3);
		Box(brush).enabled = false;
		// The brush is the tissue's NextItem through MunScene(play, 1), so its collider stays off
		// until the mouth is wiped.
		ActiveToPlay play = brush.AddComponent<ActiveToPlay>();
		Choilauphan ch = brush.AddComponent<Choilauphan>();
		ch.myDrap = brush.AddComponent<DrapItem>();
		GameObject face = MakeBox("Face", 3, 3);
		ch.Target = Box(face);
		GameObject powder = Make("Powder"), dot = Make("Dot");
		ch.GrPhan = powder.AddComponent<BubblesFaceManager>();
		dot.AddComponent<SpriteRenderer>();
		dot.transform.parent = powder.transform;
		ch.eff = Make("Spray");
		ch.SoundPlay = MakeSoundEffect();
		ch.effManger = MakeEffManager();
		ch.NextItem = Waiting(-3, -3);
		dot.SetActive(true);
		powder.SetActive(true);
		face.SetActive(true);
		brush.SetActive(true);
		MunScene(play, 1);
		Drag(Vector3.zero, new Vector3(3, 0, 0));
		// 80 frames are 1.6 s. By then the mark is gone, the tissue is back at x = 0 and the
		// brush's collider is on.
		Frames(80);
		Assert.False(mun);
		Assert.Equal(0f, tool.transform.position.x);
		Assert.True(Box(brush).enabled);
		Engine.PointerUp();
		Frames(1);
		Drag(new Vector3(0, 3, 0), new Vector3(3, 3, 0));
		// 65 frames (1.3 s) of brushing on the face at (3, 3) destroy the powder, hide the spray
		// and open the last item.
		Frames(65);
		Assert.False(powder);
		Assert.False(ch.eff.activeSelf);
		Assert.True(ch.NextItem.collider2D.enabled);
	}

	[Fact]
	public void TheLastWipeFinishesOnceWhenItsBubblesAreGone()
	{
		// The wiped face "TocClean2" goes with the first GUI.
		MakeCamera();
		GameObject face = MakeBox("TocClean2", 3, 0), bubble = Make("Bubble");
		face.AddComponent<BubblesFaceManager>();
		bubble.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.4f);
		bubble.transform.parent = face.transform;
		tool = MakeBox("Sponge");
		tool.AddComponent<AudioSource>();
		tool.AddComponent<DrapItem>();
		CleanTocroi2 c = tool.AddComponent<CleanTocroi2>();
		c.Target = Box(face);
		c.SoundPlay = MakeSoundEffect();
		c.effManager = MakeEffManager();
		c.effTransform = tool.transform;
		c.charctr = Char();
		c.GUI1 = Make("Gui1");
		// GUI1 is the face's parent, so the assert that GUI1 is destroyed also covers the face.
		face.transform.parent = c.GUI1.transform;
		c.GUI2 = Make("Gui2");
		c.BTCapture = Make("Capture");
		bubble.SetActive(true);
		face.SetActive(true);
		c.GUI1.SetActive(true);
		tool.SetActive(true);
		Drag(Vector3.zero, new Vector3(3, 0, 0));
		// Until steps frames for up to ten seconds of real time until the first effect clone
		// exists; the test fails if it never appears.
		Assert.True(Until(() => GameObject.Find("Eff(Clone)")));
		// Removing that clone lets the check below show that no second effect appears during the
		// next 110 frames (2.2 s).
		Object.Destroy(GameObject.Find("Eff(Clone)"));
		Frames(110);
		Assert.False(GameObject.Find("Eff(Clone)"));
		Assert.True(c.GUI2.activeSelf && c.BTCapture.activeSelf && !c.GUI1);
	}

	[Fact]
	public void ASmileDuringAnIdleClipLastsItsTwoSeconds()
	{
		CharControl c = Char();
		c.audio_random = new AudioClip[1];
		Animator face = c.GetComponent<Animator>();
		// After 5.5 s the mouth shows state 2.
		Engine.Run(5.5f);
		Assert.Equal(2, face.GetInteger("state"));
		c.Smile();
		// Smile sets state 1. It is still 1 after 1.8 s and back to 0 by 2.2 s, so the smile ends
		// between those two times.
		Engine.Run(1.8f);
		Assert.Equal(1, face.GetInteger("state"));
		Engine.Run(0.4f);
		Assert.Equal(0, face.GetInteger("state"));
	}

	[Fact]
	public void APauseIgnoresThePressAndHoldsTheFinishOfAWipe()
	{
		ActiveToPlay next = Waiting(-3, 0);
		// The mark starts at alpha 0.3 here, and three running frames after the drop finish the
		// wipe.
		MunScene(next, 0.3f);
		Time.timeScale = 0;
		// With timeScale 0 the drag is ignored and the tissue stays at the origin.
		Drag(Vector3.zero, new Vector3(3, 0, 0));
		Assert.Equal(0f, tool.transform.position.x);
		Engine.PointerUp();
		Frames(1);
		Time.timeScale = 1;
		Drag(Vector3.zero, new Vector3(3, 0, 0), 1);
		Time.timeScale = 0;
		// Paused again, three frames leave the mark in place. Three more frames once play resumes
		// destroy it and open the next item.
		Frames(3);
		Assert.True(mun);
		Time.timeScale = 1;
		Frames(3);
		Assert.False(mun);
		Assert.True(next.collider2D.enabled);
	}

	[Fact]
	public void APluckedEyebrowIsRenamedSoTheStepFinishesBeforeItIsGone()
	{
		MakeCamera();
		GameObject brow = MakeBox("EyebrowClean", 3, 0);
		brow.AddComponent<Rigidbody2D>().gravityScale = 0;
		// With timeDestroy 1, the 55 frames below (1.1 s) outlast it, and the brow is gone.
		brow.AddComponent<CustomKill>().timeDestroy = 1;
		tool = MakeBox("Tweezers");
		tool.AddComponent<Animator>();
		CleanEyebrow c = tool.AddComponent<CleanEyebrow>();
		c.myDrap = tool.AddComponent<DrapItem>();
		c.SoundPlay = MakeSoundEffect();
		c.effManager = MakeEffManager();
		c.effTransform = tool.transform;
		c.NextItem = Waiting(-3, 0);
		c.Char = Char();
		brow.SetActive(true);
		tool.SetActive(true);
		Drag(Vector3.zero, new Vector3(3, 0, 0));
		// The next item opens at once, while the brow still exists and its gravity has gone from 0
		// to 1.
		Assert.True(c.NextItem.collider2D.enabled);
		Assert.True(brow);
		Assert.Equal(1f, brow.rigidbody2D.gravityScale);
		Frames(55);
		Assert.False(brow);
	}

	[Fact]
	public void PressingTheClipperOpensTheNailLayoutWhoseActionOpensTheNextItem()
	{
		MakeCamera();
		// The test never activates Layout. The clipper, nail and action parented to it stay out of
		// play until the press on Kim shows it.
		GameObject gui = Make("Gui"), layout = Make("Layout");
		gui.SetActive(true);
		GameObject kim = MakeBox("Kim", -5, 5);
		kim.AddComponent<Animator>();
		PressKim k = kim.AddComponent<PressKim>();
		k.LayoutCatmong = layout;
		k.MyGui = gui;
		GameObject clipper = MakeBox("Clipper"), nail = MakeBox("Nail", 3, 0), act = Make("Action");
		clipper.AddComponent<DrapItem>();
		act.AddComponent<AudioSource>();
		ActionCatmong a = act.AddComponent<ActionCatmong>();
		a.myItem = clipper;
		a.Parent = act;
		a.effMongtayroi = Make("Clipping");
		a.SoundPlay = MakeSoundEffect();
		a.effManager = MakeEffManager();
		a.effTransform = nail.transform;
		a.NextItem = Waiting(-5, -5);
		DrapToShowAction d = clipper.AddComponent<DrapToShowAction>();
		d.Target = Box(nail);
		d.MyAction = act;
		foreach(GameObject g in new[] { clipper, nail, act })
			g.transform.parent = layout.transform;
		clipper.SetActive(true);
		nail.SetActive(true);
		kim.SetActive(true);
		// A tap at Kim's position (-5, 5) shows the layout, hides the GUI and switches Kim's
		// collider off.
		Tap(new Vector3(-5, 5, 0));
		Assert.True(layout.activeSelf);
		Assert.False(gui.activeSelf);
		Assert.False(Box(kim).enabled);
		Drag(Vector3.zero, new Vector3(3, 0, 0));
		Frames(1);
		Assert.False(clipper.activeSelf);
		Assert.True(act.activeSelf);
		Engine.PointerUp();
		Frames(1);
		// Done is sent straight to the action object. After it, the clipper is shown again at x =
		// 0, the next item is open and the action object is destroyed.
		act.SendMessage("Done");
		Frames(1);
		Assert.True(clipper.activeSelf);
		Assert.Equal(0f, clipper.transform.position.x);
		Assert.True(a.NextItem.collider2D.enabled);
		Assert.False(act);
		// Used up: shown, but it can't be picked up and dropped again.
		Drag(Vector3.zero, new Vector3(3, 0, 0));
		Frames(1);
		Assert.True(clipper.activeSelf);
		Assert.Equal(0f, clipper.transform.position.x);
	}

	// A cut: KeoMove moves the blade from the line's start x to x + 3, then drops the cloth.
	static GameObject Cut(GameObject scissors, float x, out GameObject cloth)
	{
		// The action object is left inactive; the scissors test expects it active once the
		// scissors reach the matching line.
		GameObject action = Make("Cut");
		action.AddComponent<AudioSource>();
		KeoMove m = action.AddComponent<KeoMove>();
		m.Keo = Make("Blade");
		m.Keo.SetActive(true);
		// The blade starts at (x, 0) and ends at (x + 3, 1); with x = 3 it ends at x = 6, as the
		// scissors test checks.
		m.PosElement = new[] { Make("From", x, 0).transform, Make("To", x + 3, 1).transform };
		m.timemove = new[] { 0.2f };
		cloth = Make("Cloth");
		cloth.AddComponent<Rigidbody2D>();
		cloth.AddComponent<CustomKill>();
		// The cloth, with its Rigidbody2D and CustomKill, is what the cut drops; tests expect it
		// destroyed afterwards.
		m.VaiKill = new[] { cloth };
		m.myItem = scissors;
		m.SoundPlay = MakeSoundEffect();
		m.EffManager = MakeEffManager();
		return action;
	}

	[Fact]
	public void TheHandHandsOverTheScissorsThatCutAlongEachLineAndFinish()
	{
		MakeCamera();
		GameObject intro = Make("Intro1"), hand = Make("Hand1"), back = Make("Back");
		intro.SetActive(true);
		Lv2_Control ctl = Make("Control").AddComponent<Lv2_Control>();
		ctl.Intro1 = intro;
		ctl.Hand1 = hand;
		Lv2_Hand h = hand.AddComponent<Lv2_Hand>();
		h.Parent = Tweened("HandGui");
		h.grButton = Tweened("Buttons");
		h.OJShow = Make("Cloth");
		GameObject scissors = MakeBox("Scissors"), line1 = MakeBox("Line1", 3, 0), line2 = MakeBox("Line2", 3, 3);
		Box(scissors).enabled = false;
		Box(line2).enabled = false;
		h.ItemKeo2 = scissors.AddComponent<ActiveToPlay>();
		scissors.AddComponent<DrapItem>();
		DrapKeo k = scissors.AddComponent<DrapKeo>();
		GameObject cloth1, cloth2;
		k.Target = new[] { Box(line1), Box(line2) };
		k.Help = new[] { Make("Help1"), Make("Help2") };
		k.ActionKeo = new[] { Cut(scissors, 3, out cloth1), Cut(scissors, 3, out cloth2) };
		k.IsFinish = true;
		k.GrFrontInsideBack = back;
		ctl.gameObject.SetActive(true);
		line1.SetActive(true);
		line2.SetActive(true);
		scissors.SetActive(true);
		// ShowHand1 shows the hand. Show1 then destroys the intro and the hand, shows the cloth
		// and switches on the scissors' collider.
		ctl.SendMessage("ShowHand1");
		Assert.True(hand.activeSelf);
		hand.SendMessage("Show1");
		Frames(1);
		Assert.False(intro);
		Assert.False(hand);
		Assert.True(h.OJShow.activeSelf);
		Assert.True(Box(scissors).enabled);
		Drag(Vector3.zero, new Vector3(3, 0, 0));
		Assert.False(scissors.activeSelf);
		GameObject blade = k.ActionKeo[0].GetComponent<KeoMove>().Keo;
		Engine.PointerUp();
		// 15 frames are 0.3 s, past the 0.2 s move, so the blade is hidden at x = 6 and cloth1 is
		// gone.
		Frames(15);
		Assert.False(blade.activeSelf);
		Assert.Equal(6f, blade.transform.position.x);
		Assert.False(cloth1);
		// The second line opens and the scissors wait where the first cut left them.
		Assert.True(Box(line2).enabled);
		Assert.True(scissors.activeSelf);
		Assert.Equal(3f, scissors.transform.position.x);
		// Two frames move the pointer from (3, 0) to (3, 1.5) on the way to line2 at (3, 3); while
		// it is held, Help[1] is shown.
		Drag(new Vector3(3, 0, 0), new Vector3(3, 1.5f, 0), 2);
		Assert.True(k.Help[1].activeSelf);
		Engine.PointerMove(new Vector3(3, 3, 0));
		Frames(2);
		Assert.True(k.ActionKeo[1].activeSelf);
		Engine.PointerUp();
		Frames(15);
		Assert.False(cloth2);
		// Back is still hidden right after the last cut. It is shown within 100 more frames (2 s),
		// with the scissors back at x = 0.
		Assert.False(back.activeSelf);
		Frames(100);
		Assert.True(back.activeSelf);
		Assert.Equal(0f, scissors.transform.position.x);
	}
}
