// The test host: does a scene's part on the stand-in engine. It builds objects inactive, lets the
// test wire their fields, activates them, moves the pointer, steps frames and serves HTTP locally.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class HostTest : IDisposable
{
	protected string Loaded;
	protected readonly StringWriter Output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected HostTest()
	{
		Engine.Reset();
		Engine.SceneLoader = name => Loaded = name;
		Console.SetOut(Output);
		SetStatic(typeof(MyAdsManager), "numAdsShow", 0);
		foreach(FieldInfo f in typeof(AppInAppGetter).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
			f.SetValue(null, 0);
	}

	/// A script exception that the engine caught fails the test; a test that expects one clears it.
	public void Dispose()
	{
		Console.SetOut(console);
		Assert.Empty(Engine.Exceptions);
	}

	protected static void SetStatic(Type type, string name, object value)
	{
		type.GetField(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(null, value);
	}

	/// An inactive object at pos, to be wired and then activated.
	protected static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// An inactive object with a box collider of the given size.
	protected static GameObject MakeBox(string name, float x = 0, float y = 0, float size = 1)
	{
		GameObject go = Make(name, x, y);
		go.AddComponent<BoxCollider2D>().size = new Vector2(size, size);
		return go;
	}

	protected static SoundEffect MakeSoundEffect()
	{
		GameObject go = Make("SoundEffect");
		SoundEffect s = go.AddComponent<SoundEffect>();
		s.audio_DoneAction = new AudioClip[] { new AudioClip("done", 1) };
		go.SetActive(true);
		return s;
	}

	/// The effect maker, with an inactive effect to copy.
	protected static EffDoneAction MakeEffManager()
	{
		GameObject go = Make("EffManager");
		EffDoneAction e = go.AddComponent<EffDoneAction>();
		e.Eff = Make("Eff");
		go.SetActive(true);
		return e;
	}

	protected static Sprite MakeSprite()
	{
		return Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(.5f, .5f));
	}

	/// The camera that scripts reading the pointer need.
	protected static void MakeCamera()
	{
		new GameObject("Main Camera").AddComponent<Camera>();
	}

	protected static void Frames(int n)
	{
		for(int i = 0; i < n; i++)
			Engine.Step(0.02f);
	}

	/// Steps frames until the condition holds or the real-time limit passes (for downloads).
	protected static bool Until(Func<bool> done, double seconds = 10)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while(!done())
		{
			if(DateTime.Now > end)
				return false;
			Engine.Step(0.02f);
			Thread.Sleep(2);
		}
		return true;
	}

	protected static void Tap(Vector3 pos)
	{
		Engine.PointerDown(pos);
		Engine.Step(0.02f);
		Engine.PointerUp();
		Engine.Step(0.02f);
	}

	/// Presses at from, drags to to over the given frames, and keeps holding.
	protected static void Drag(Vector3 from, Vector3 to, int frames = 5)
	{
		Engine.PointerDown(from);
		Engine.Step(0.02f);
		for(int i = 1; i <= frames; i++)
		{
			Engine.PointerMove(from + (to - from) * ((float)i / frames));
			Engine.Step(0.02f);
		}
	}
}

/// A small HTTP server on 127.0.0.1 that answers each path with its bytes; other paths get 404.
public sealed class LocalServer : IDisposable
{
	readonly HttpListener listener = new HttpListener();
	readonly Dictionary<string, byte[]> pages = new Dictionary<string, byte[]>();
	public readonly string Url;

	public LocalServer()
	{
		int port = FreePort();
		Url = "http://127.0.0.1:" + port + "/";
		listener.Prefixes.Add(Url);
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	public LocalServer Page(string path, string text)
	{
		return Page(path, System.Text.Encoding.UTF8.GetBytes(text));
	}

	public LocalServer Page(string path, byte[] bytes)
	{
		lock(pages) pages["/" + path] = bytes;
		return this;
	}

	/// A PNG header of the given size: all that WWW.texture reads.
	public static byte[] Png(int width, int height)
	{
		byte[] b = new byte[33];
		new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82 }.CopyTo(b, 0);
		BitConverter.GetBytes(IPAddress.HostToNetworkOrder(width)).CopyTo(b, 16);
		BitConverter.GetBytes(IPAddress.HostToNetworkOrder(height)).CopyTo(b, 20);
		return b;
	}

	/// A free port on 127.0.0.1 with nothing listening: a server that does not answer.
	public static int FreePort()
	{
		var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	void Serve()
	{
		while(listener.IsListening)
		{
			HttpListenerContext c;
			try { c = listener.GetContext(); } catch { return; }
			byte[] body;
			lock(pages) pages.TryGetValue(c.Request.Url.AbsolutePath, out body);
			// A request still in flight when the server closes ends quietly.
			try
			{
				c.Response.StatusCode = body == null ? 404 : 200;
				if(body != null)
					c.Response.OutputStream.Write(body, 0, body.Length);
				c.Response.Close();
			}
			catch(ObjectDisposedException) { }
			catch(HttpListenerException) { }
		}
	}

	public void Dispose()
	{
		listener.Close();
	}
}
