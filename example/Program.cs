// The start: does the engine's part for the splash scene and no more. It builds "BG" with Sound
// and its AudioSources and "Main Camera", then runs frames until the level "Home" is loaded.
using System;
using UnityEngine;

static class Program
{
	static void Main()
	{
		string loaded = null;
		Engine.SceneLoader = name => loaded = name;

		new GameObject("Main Camera").AddComponent<Camera>();

		// The host builds the object inactive, wires the Inspector fields, then activates it.
		GameObject bg = new GameObject("BG");
		bg.SetActive(false);
		Sound sound = bg.AddComponent<Sound>();
		sound.audio_NPT = bg.AddComponent<AudioSource>();
		sound.audio_NPT.clip = new AudioClip("intro", 4f);
		sound.audioBG = bg.AddComponent<AudioSource>();
		sound.audioBG.clip = new AudioClip("music", 60f);
		sound.audioBG.loop = true;
		bg.SetActive(true);

		Engine.Step(0.02f);
		Console.WriteLine("intro playing: " + sound.audio_NPT.isPlaying);
		while(loaded == null)
			Engine.Step(0.02f);
		Console.WriteLine("after " + Time.time.ToString("0.0") + " s, music playing: " + sound.audioBG.isPlaying);
		Console.WriteLine("level loaded: " + loaded + ", BG kept: " + (GameObject.Find("BG") != null));
	}
}
