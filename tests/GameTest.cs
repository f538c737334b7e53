using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh engine over the example's scene and drives it with the example's commands.
/// </summary>
public abstract class GameTest {

	StringWriter log = new StringWriter();

	protected GameTest() {
		SkinServer.Start(0);
		Console.SetOut(log);
		Load(null);
	}

	/// <summary>
	/// A fresh engine and scene; beforeLoad runs before the scene wakes, like saves from a past run.
	/// </summary>
	protected static void Load(string szPrefsFile, Action beforeLoad = null) {
		Engine.Reset();
		if(szPrefsFile != null)
			Engine.UsePrefsFile(szPrefsFile);
		Scene.Build();
		beforeLoad?.Invoke();
		Engine.Frame();
	}

	protected static void Do(params string[] commands) {
		foreach(string szCommand in commands)
			Program.Command(szCommand.Split(' ', 2));
	}

	protected string Log { get { return log.ToString(); } }

	protected int Count(string szText) {
		return Log.Split(szText).Length - 1;
	}

	protected static GameObject Find(string szName) {
		return Engine.Scene().Find(o => o.name == szName);
	}

	protected static T Get<T>(string szName) where T : Component {
		return Find(szName).GetComponent<T>();
	}

	/// <summary>
	/// Copies that the game dropped into the world or the UI root, not the shops' previews.
	/// </summary>
	protected static GameObject[] Dropped(string szName) {
		return Engine.Scene().Where(o => o.name == szName + "(Clone)" && (o.transform.parent == null || o.transform.parent.name == "UIRoot")).ToArray();
	}

	protected static string Cash { get { return Get<UILabel>("CashLabel").text; } }

	protected static string Price(string szItem) {
		return Find(szItem).transform.Find("Price").GetComponent<UILabel>().text;
	}
}
