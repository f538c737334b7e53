// Stand-in for the game's skin servers (skin images, random player page, user list), reached through http_proxy.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BigGustave;

public static class SkinServer {
	static readonly string[] s_skinned = { "PixelPete", "BlockBetty", "CraftyCarl" };
	static readonly string[] s_players = { "PixelPete", "BlockBetty", "CraftyCarl", "NoSkinNed" };
	static readonly byte[] s_png = PngBuilder.Create(64, 32, true).Save();
	static readonly object s_lock = new object();
	static Random s_random;
	static string s_szUrl;

	// Starts the server once per process (later calls only re-seed) and points http_proxy at it.
	public static string Start(int nSeed) {
		lock(s_lock) {
			s_random = new Random(nSeed);
			if(s_szUrl == null) {
				TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
				listener.Start();
				s_szUrl = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
				new Thread(() => {
					while(true) {
						TcpClient client = listener.AcceptTcpClient();
						ThreadPool.QueueUserWorkItem(o => Serve(client));
					}
				}) { IsBackground = true }.Start();
			}
			Environment.SetEnvironmentVariable("http_proxy", s_szUrl);
			return s_szUrl;
		}
	}

	static void Serve(TcpClient client) {
		try {
			using(client) {
				NetworkStream stream = client.GetStream();
				StreamReader reader = new StreamReader(stream, Encoding.ASCII);
				// Through a proxy the request line holds the absolute URL; a plain path works too.
				string szPath = new Uri(new Uri("http://localhost"), reader.ReadLine().Split(' ')[1]).AbsolutePath;
				while(!string.IsNullOrEmpty(reader.ReadLine())) {}
				string szStatus = "200 OK", szType = "text/html";
				byte[] body;
				if(szPath.StartsWith("/MinecraftSkins/") && szPath.EndsWith(".png") && Array.IndexOf(s_skinned, szPath.Substring(16, szPath.Length - 20)) >= 0) {
					body = s_png;
					szType = "image/png";
				}
				else if(szPath == "/player/random") {
					string szName;
					lock(s_lock) szName = s_players[s_random.Next(s_players.Length)];
					body = Encoding.UTF8.GetBytes("<html><head><title>Random Player - Player: " + szName + "</title></head><body></body></html>");
				}
				else if(szPath == "/users/index.php") {
					StringBuilder sb = new StringBuilder("<html><body><table>");
					foreach(string szName in s_skinned) sb.Append("<tr><td><a href=\"#\">" + szName + "</a></td><td></td><td>Warned 0</td></tr>");
					body = Encoding.UTF8.GetBytes(sb.Append("</table></body></html>").ToString());
				}
				else {
					szStatus = "404 Not Found";
					body = Encoding.UTF8.GetBytes("Not Found");
				}
				stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 " + szStatus + "\r\nContent-Type: " + szType + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
				stream.Write(body);
			}
		}
		catch(Exception) {
			// A broken connection only ends that request.
		}
	}
}
