// The start: plays the engine host's part. It builds the scene, runs frames and takes typed commands.
using System;
using System.IO;
using UnityEngine;

public static class Program {

	public static void Main() {
		Engine.Reset();
		Engine.UsePrefsFile(Path.Combine(Directory.GetCurrentDirectory(), "playerprefs.json"));
		// The tick count seeds which name the skin server's random player page returns, so it
		// differs between runs; Start also sets http_proxy to the local server.
		SkinServer.Start(Environment.TickCount);
		Scene.Build();
		// This first frame wakes the built scene before the first command is read.
		Engine.Frame();
		Console.WriteLine("Commands: click NAME, tap X Y, mouse X Y, key KEY, alert BUTTON, wait SECONDS, show, quit");

		string szLine;
		// The loop ends when the engine sets bQuit, when input runs out and ReadLine gives null,
		// or when the line is quit.
		while(!Engine.bQuit && (szLine = Console.ReadLine()) != null && szLine.Trim() != "quit") {
			// Splitting at most once keeps the rest of the line as one argument: "tap 10 20" gives
			// "tap" and "10 20".
			Command(szLine.Trim().Split(' ', 2));
		}
	}

	/// <summary>
	/// Runs one typed command; each runs at least one frame.
	/// </summary>
	public static void Command(string[] args) {
		string szArg = args.Length > 1 ? args[1] : "";
		switch(args[0]) {
		case "click":
			// Only active objects match, and the name must match exactly.
			GameObject go = Engine.Scene().Find(o => o.activeInHierarchy && o.name == szArg);
			if(go == null)
				Console.WriteLine("No active object named " + szArg);
			else
				UICamera.Click(go);
			break;
		case "tap":
		case "mouse":
			string[] xy = szArg.Split(' ');
			Vector2 pos = new Vector2(float.Parse(xy[0]), float.Parse(xy[1]));
			// Pass 0 presses and runs a frame, and pass 1 releases; the release is followed by the
			// frame at the end of Command.
			for(int i = 0 ; i < 2 ; i++) {
				if(args[0] == "tap")
					Engine.Touch(0, pos, i == 0 ? TouchPhase.Began : TouchPhase.Ended);
				else
					Engine.Mouse(pos, i == 0);
				if(i == 0)
					Engine.Frame();
			}
			break;
		case "key":
			// Parsing ignores case, so "escape" names KeyCode.Escape.
			Engine.Key((KeyCode)Enum.Parse(typeof(KeyCode), szArg, true));
			break;
		case "alert":
			EtceteraAndroidManager.alertButtonClicked(szArg);
			break;
		case "wait":
			Engine.Run(float.Parse(szArg));
			// wait and show both return here and skip the closing frame.
			return;
		case "show":
			Engine.Frame();
			foreach(GameObject o in Engine.Scene()) {
				if(!o.activeInHierarchy)
					continue;
				int nDepth = 0;
				// Depth counts ancestors, and each level indents two spaces, so CashLabel, a child
				// of UIRoot, starts with two spaces.
				for(Transform t = o.transform.parent ; t != null ; t = t.parent)
					nDepth++;
				UILabel label = o.GetComponent<UILabel>();
				Vector3 p = o.transform.position;
				// Positions are world positions with at most one decimal, and labels add their
				// text in quotes.
				Console.WriteLine("{0}{1} ({2:0.#}, {3:0.#}, {4:0.#}){5}", new string(' ', nDepth * 2), o.name, p.x, p.y, p.z, label != null ? " \"" + label.text + "\"" : "");
			}
			return;
		default:
			Console.WriteLine("Unknown command: " + args[0]);
			break;
		}
		Engine.Frame();
	}
}
