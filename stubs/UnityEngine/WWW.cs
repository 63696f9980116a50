// Stand-in for UnityEngine.WWW: a real HTTP GET (System.Net.Http, 5 s timeout) that a coroutine
// waits on with `yield return www`; texture reads the size from the PNG header.
using System;
using System.Buffers.Binary;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public sealed class WWW
	{
		static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = TimeSpan.FromSeconds(5) };
		byte[] bytes = new byte[0];
		string failure;
		volatile bool done;

		public WWW(string url) { Fetch(url); }

		async void Fetch(string url)
		{
			try
			{
				using (HttpResponseMessage r = await client.GetAsync(url))
				{
					bytes = await r.Content.ReadAsByteArrayAsync();
					if (!r.IsSuccessStatusCode) failure = (int)r.StatusCode + " " + r.ReasonPhrase;
				}
			}
			catch (Exception e) { failure = e.Message; }
			done = true;
		}

		public bool isDone { get { return done; } }
		// Null on success; a message on a failed connection or a non-2xx status.
		public string error { get { return done ? failure : null; } }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		public Texture2D texture
		{
			get { return new Texture2D(BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(20))); }
		}
	}
}
