// Stand-in for Unity's WWW: a real HTTP GET that honours the http_proxy setting.
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using BigGustave;

namespace UnityEngine
{
	public class WWW {
		public string text = "";
		public string error;
		byte[] bytes = new byte[0];
		Task task;

		public WWW(string url) {
			string szProxy = Environment.GetEnvironmentVariable("http_proxy");
			task = Task.Run(() => Get(url, szProxy));
		}

		public bool isDone { get { return task.IsCompleted; } }

		// A new texture from the downloaded PNG, or null when the data is not a PNG.
		public Texture2D texture {
			get {
				try {
					Png png = Png.Open(bytes);
					return new Texture2D(png.Width, png.Height);
				}
				catch(Exception) {
					return null;
				}
			}
		}

		internal void Wait() {
			task.Wait();
		}

		void Get(string url, string szProxy) {
			try {
				HttpClientHandler handler = new HttpClientHandler { UseProxy = !string.IsNullOrEmpty(szProxy) };
				if(handler.UseProxy)
					handler.Proxy = new WebProxy(szProxy);
				using(HttpClient client = new HttpClient(handler)) {
					HttpResponseMessage resp = client.GetAsync(url).Result;
					bytes = resp.Content.ReadAsByteArrayAsync().Result;
					text = Encoding.UTF8.GetString(bytes);
					if(!resp.IsSuccessStatusCode)
						error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
				}
			}
			catch(Exception e) {
				error = e.GetBaseException().Message;
			}
		}
	}
}
