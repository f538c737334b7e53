/*
 * Each test plays the game as a player would: GameTest's constructor resets the engine, builds the
 * scene and runs one frame, then Do sends text commands such as click, tap, wait and key. Results
 * are read from scene objects, the cash label, CryptoPlayerPrefs and the captured console log,
 * where Count tallies printed lines. The engine, the prefs and fields such as
 * SceneManager.objectToSpawn are static, so the tests rely on GameTest turning off parallel runs.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// One test a job, in DESIGN's order.
/// </summary>
public class JobTests : GameTest {

	[Fact]
	public void FirstLaunchGivesCashAndStartsAdsAndASecondRunKeepsIt() {
		// GetTempFileName creates the file, so it is deleted to make the first Load a launch with
		// no saves. The second Load reuses the file, so $0 there shows the purchase was saved and
		// the $500 grant was not given again.
		string szPrefs = Path.GetTempFileName();
		File.Delete(szPrefs);
		Load(szPrefs);
		Assert.Equal("$500", Cash);
		Assert.True(Advertisement.isReady(AdsManager.szVideoIncentiveZoneID));
		Do("wait 2", "click Bomb");
		Assert.Equal("$0", Cash);

		Load(szPrefs);
		Assert.Equal("$0", Cash);
		File.Delete(szPrefs);
	}

	[Fact]
	public void WeaponShopFillsWithPricesAndLocksAndSellsWhatCashAllows() {
		Do("wait 2");
		Assert.Equal(new[] { "$500", "$1000", "$500", "$500", "$500" }, new[] { "500", "Truck", "Bot", "Bomb", "Rocket" }.Select(Price));
		Assert.False(Find("500").transform.Find("Lock").gameObject.activeSelf);
		Assert.Single(Find("Truck").GetComponentsInChildren<MeshFilter>());

		// Truck costs $1000 against the $500 held, so the click only shows its lock and 500 stays
		// the item to spawn. Bomb at $500 is affordable, takes the cash to $0 and becomes the
		// spawn.
		Do("click Truck", "wait 2");
		Assert.Equal("$500", Cash);
		Assert.True(Find("Truck").transform.Find("Lock").gameObject.activeSelf);
		Assert.Equal("500", SceneManager.objectToSpawn.name);

		Do("click Bomb", "wait 2");
		Assert.Equal("$0", Cash);
		Assert.False(Find("Bomb").transform.Find("Lock").gameObject.activeSelf);
		Assert.Equal("Bomb", SceneManager.objectToSpawn.name);
	}

	[Fact]
	public void ItemsDropByTheCharacterOrWhereTheWorldIsTappedAndEvery51stShowsAnAd() {
		Do("wait 2", "click 500");
		Vector3 pos = Dropped("500").Single().transform.position;
		Assert.InRange(pos.x, -0.3f, 0.3f);
		Assert.InRange(pos.y, 5.5f, 8);

		// The two taps and the mouse press take the count from 1 to 4. The tapped copies land at y
		// 11 to 14, above the character drop, and none shows an ad yet.
		Do("tap 320 700", "mouse 320 700", "wait 0.1", "tap 320 700", "wait 0.1");
		Assert.Equal(4, Dropped("500").Length);
		Assert.All(Dropped("500").Skip(1), car => Assert.InRange(car.transform.position.y, 11, 14));
		Assert.Equal(0, Count("pictureZone"));

		// With the counter at 50, the next tap is the 51st drop, so it shows the picture ad and
		// sets the counter back to 0.
		CryptoPlayerPrefs.SetInt("SpawnSceneItem", 50);
		Do("tap 320 700");
		Assert.Equal(1, Count("Unity Ads: showing zone pictureZone"));
		Assert.Equal(0, CryptoPlayerPrefs.GetInt("SpawnSceneItem"));
	}

	[Fact]
	public void CarLandingOnTheCharacterPaysWithAFloatingTextThenExplodesAndDissolves() {
		Do("wait 2", "click 500");
		// Up to 60 frames for the falling car to reach the character, which pays $1, shown as a
		// CashText of "1".
		for(int i = 0 ; i < 60 && Cash == "$500" ; i++)
			Engine.Frame();
		Assert.Equal("$501", Cash);
		Assert.Equal("1", Dropped("CashText").Single().GetComponent<UILabel>().text);
		Assert.Single(Dropped("Explosion"));

		// It stops before it dissolves, so it fades in place.
		Do("wait 0.5");
		Vector3 pos = Dropped("500").Single().transform.position;
		Do("wait 0.5");
		Assert.Equal(pos, Dropped("500").Single().transform.position);
		Do("wait 3");
		// After 4 seconds in all, the car and the text are gone, every message found a receiver
		// and the cash is still $501, so the car paid only once.
		Assert.DoesNotContain("no receiver", Log);
		Assert.Empty(Dropped("500"));
		Assert.Empty(Dropped("CashText"));
		Assert.Equal("$501", Cash);
	}

	[Fact]
	public void CarHittingACarExplodesWithoutPay() {
		// Two taps on one spot drop two cars onto each other; both explode and neither pays.
		Do("wait 2", "tap 100 700", "tap 100 700", "wait 1");
		Assert.Equal(2, Dropped("Explosion").Length);
		Assert.Equal("$500", Cash);
		Do("wait 2");
		Assert.Empty(Dropped("500"));
	}

	[Theory]
	[InlineData("Bot", 0.5f)]
	[InlineData("Bomb", 1.5f)]
	[InlineData("Rocket", 0.5f)]
	[InlineData("Lightning", 0)]
	public void EachWeaponPaysItsCashOnItsOwnTerms(string szItem, float fQuiet) {
		Do("wait 2");
		// 600 leaves $100 after the $500 purchase, so any later change is the weapon's pay. For a
		// nonzero fQuiet the cash must still be $100 that long after use, and $101 after three
		// more seconds.
		UpdateCash.SetCash(600);
		Do("click " + szItem, "wait 2");
		Assert.Equal("$100", Cash);
		Do("click " + szItem);
		if(fQuiet > 0) {
			Do("wait " + fQuiet);
			Assert.Equal("$100", Cash);
		}
		Do("wait 3");
		Assert.Equal("$101", Cash);
	}

	[Fact]
	public void CharacterSoundsCountsHitsUnlocksOnceLosesItsHeadAndIsReset() {
		// The count is read first because it may hold hits from earlier runs; two hits add 2 but
		// report the one-hit achievement once.
		int nHits = CryptoPlayerPrefs.GetInt("PlayerHitTimes");
		Find("Teacher").SendMessage("Hurt");
		Find("Teacher").SendMessage("Hurt");
		Assert.Equal(nHits + 2, CryptoPlayerPrefs.GetInt("PlayerHitTimes"));
		Assert.Contains("Audio: hurt_", Log);
		Assert.Equal(1, Count("Social: HitTeacher1Time"));
		Do("wait 31");
		Assert.Contains("Audio: idle_", Log);

		Transform head = Find("Teacher").transform.Find("Head");
		// Decapitate leaves the head with no parent or Joint, fallen below y 0; Reset then brings
		// the moved teacher back to the origin.
		Do("click Decapitate", "wait 1");
		Assert.Null(head.parent);
		Assert.True(head.position.y < 0);
		Assert.Null(head.GetComponent<Joint>());

		Find("Teacher").transform.position = new Vector3(3, 1, 0);
		Do("click Reset");
		Assert.Equal(Vector3.zero, Find("Teacher").transform.position);
	}

	[Fact]
	public void SkinBarSellsCharactersByTheirNamesAndSwapsTheCharacter() {
		Do("wait 2");
		Assert.Equal(new[] { "$0", "$250", "$1000" }, new[] { "0Teacher", "250Nerd", "1000Robot" }.Select(Price));
		Assert.Single(Find("250Nerd").GetComponentsInChildren<MeshFilter>());
		// At $500 the $1000 Robot is refused and Teacher stays; the $250 Nerd is bought, and its
		// clone, tagged Player, replaces Teacher under Stage.
		Do("click 1000Robot", "wait 1");
		Assert.Equal("$500", Cash);
		Assert.NotNull(Find("Teacher"));

		Do("click 250Nerd", "wait 1");
		Assert.Equal("$250", Cash);
		Assert.Null(Find("Teacher"));
		GameObject character = GameObject.FindGameObjectWithTag("Player");
		Assert.Equal("250Nerd(Clone)", character.name);
		Assert.Equal("Stage", character.transform.parent.name);
	}

	[Fact]
	public void StorePurchasesFailUnpaidAndGrantPacksWhenPaid() {
		// Unpaid, the purchase logs a failure, keeps the cash and leaves the spinner hidden.
		Do("click CashPack2", "wait 1");
		Assert.Contains("failed: cashpack2", Log);
		Assert.Equal("$500", Cash);
		Assert.Equal(0, Get<UISprite>("Spinner").alpha);

		// Once paid, CashPack2 adds $5000, RemoveAds swaps the ad markers and shows Owned, and
		// SkinLoaderPack sets LoadSkin to 1.
		Unibiller.SetPaidForTest(true);
		Do("click CashPack2", "click RemoveAds", "click SkinLoaderPack");
		Assert.Equal("$5500", Cash);
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("LoadSkin"));
		Assert.False(Find("AdsOnMarker").activeSelf);
		Assert.True(Find("AdsOffMarker").activeSelf);
		Assert.True(Find("RemoveAds").transform.Find("Owned").gameObject.activeSelf);

		Do("click NextPage", "wait 1");
		Assert.Equal(Vector3.zero, Find("StorePage2").transform.localPosition);
		Assert.Equal(2000, Find("StorePage1").transform.localPosition.x);
	}

	[Fact]
	public void FreeCashShowsOnceAVideoIsReadyAndPays200AfterYes() {
		Assert.False(Find("FreeGoldButton").activeSelf);
		Do("wait 1");
		// The button appears only after a wait, hides while its alert is open, comes back after No
		// with no pay, and after Yes pays 200 at once.
		Do("click FreeGoldButton");
		Assert.False(Find("FreeGoldButton").activeSelf);
		Do("alert No", "wait 1.5");
		Assert.Equal("$500", Cash);
		Assert.True(Find("FreeGoldButton").activeSelf);
		Do("click FreeGoldButton", "alert Yes");
		Assert.Equal("$700", Cash);
		Assert.Contains("Toast: You gained 200 Cash", Log);
		Assert.True(Find("FreeGoldButton").activeSelf);
	}

	[Fact]
	public void SkinLoaderWaitsForItsPurchaseThenLoadsByNameOrAtRandom() {
		Material mat = Get<LoadSkin>("SkinLoader").charMats[0];
		// Before the pack is bought the load button does nothing, so the material gets no texture;
		// later an unknown name gives none and shows the error.
		Do("click LoadSkinButton", "wait 0.2");
		Assert.Null(mat.mainTexture);

		Unibiller.SetPaidForTest(true);
		Do("click SkinLoaderPack", "click LoadSkinButton", "wait 0.2");
		Assert.Equal(new[] { 64, 32 }, new[] { mat.mainTexture.width, mat.mainTexture.height });
		Assert.False(Find("SkinError").activeSelf);

		mat.mainTexture = null;
		Get<UILabel>("Username").text = "Nobody";
		Do("click LoadSkinButton", "wait 0.2");
		Assert.Null(mat.mainTexture);
		Assert.True(Find("SkinError").activeSelf);

		// A seed whose first draw is the player without a skin sends it through the user list.
		int nSeed = Enumerable.Range(0, 100).First(n => new System.Random(n).Next(4) == 3);
		SkinServer.Start(nSeed);
		Do("click RandomSkinButton", "wait 0.5");
		Assert.Equal("PixelPete", Get<UILabel>("Username").text);
		Assert.Equal(64, mat.mainTexture.width);
		Assert.False(Find("SkinError").activeSelf);
	}

	[Fact]
	public void TabWritesOnePngPerResolution() {
		string szDir = Path.Combine(Path.GetTempPath(), "shots" + System.Guid.NewGuid());
		Application.dataPath = szDir;
		Do("key Tab", "wait 1");
		string[] sizes = Directory.GetFiles(szDir + "/screenshots").Select(f => {
			byte[] png = File.ReadAllBytes(f);
			// A PNG stores width and height as big-endian 32-bit values at bytes 16 and 20. Only
			// the low two bytes are read, which is enough for these sizes: 1242 is 0x04DA, so
			// png[18] is 4 and png[19] is 218.
			return (png[18] << 8 | png[19]) + "x" + (png[22] << 8 | png[23]);
		}).OrderBy(s => s).ToArray();
		// The sizes are sorted as strings, so "1242x2208" comes before "640x1136". timeScale must
		// be back at 1 after the capture.
		Assert.Equal(new[] { "1242x2208", "640x1136", "640x960", "750x1334", "768x1024" }, sizes);
		Assert.Equal(1, Time.timeScale);
		Directory.Delete(szDir, true);
	}

	[Theory]
	[InlineData("click Quit")]
	[InlineData("key Escape")]
	public void QuitButtonAndEscapeEndTheGame(string szCommand) {
		// A frame runs first so that the quit flag is shown to start false.
		Do("wait 0.1");
		Assert.False(Engine.bQuit);
		Do(szCommand);
		Assert.True(Engine.bQuit);
	}

	[Fact]
	public void MenuButtonsReachMoreAppsAndOneFeedbackMail() {
		// Two Feedback clicks still send only one mail.
		Do("click MoreApps", "click Feedback", "click Feedback", "wait 1");
		Assert.Equal(1, Count("PPPromoBinding.moreGreatApps"));
		Assert.Equal(1, Count("E-mail to "));
	}

	[Fact]
	public void BackgroundsTablesAndLabelsToggle() {
		// NextBackground parks Classroom at 5000,5000 with its light off and shows Gym; a second
		// click brings Classroom back to the origin.
		Do("wait 2", "click NextBackground");
		Assert.Equal(new Vector3(5000, 5000, 0), Find("Classroom").transform.position);
		Assert.False(Find("Classroom").GetComponent<Light>().enabled);
		Assert.True(Find("Gym").activeSelf);
		Do("click NextBackground");
		Assert.Equal(Vector3.zero, Find("Classroom").transform.position);

		Vector3 shop = Find("WeaponShop").transform.position;
		Do("click ToggleTables");
		Assert.Equal(shop, Find("SkinBar").transform.position);
		Assert.False(Find("500").transform.Find("UISlicedSprite").gameObject.activeSelf);

		// CallFunctionsOnStart toggled the label once already.
		Assert.Equal("Teacher", Get<UILabel>("NameLabel").text);
		Do("click ToggleName");
		Assert.Equal("Dummy", Get<UILabel>("NameLabel").text);
	}

	[Fact]
	public void TimedRandomAndPlatformPiecesComeAndGo() {
		// After 3.1 seconds the tap hint and the splash swap. Five seconds later exactly one of
		// Sparks and Smoke is active and an ambient sound has played.
		Assert.False(Find("TapHintLabel").activeSelf);
		Assert.True(Find("Splash").activeSelf);
		Assert.False(Find("GameCenter").activeSelf);
		Do("wait 3.1");
		Assert.True(Find("TapHintLabel").activeSelf);
		Assert.False(Find("Splash").activeSelf);
		Do("wait 5");
		Assert.Single(new[] { "Sparks", "Smoke" }, n => Find(n).activeSelf);
		Assert.Matches("Audio: (bird|school_bell)", Log);
	}

	[Fact]
	public void MeshBlurSmoothsASpike() {
		Vector3[] verts = new Vector3[9];
		for(int i = 0 ; i < 9 ; i++)
			verts[i] = new Vector3(i % 3, i / 3, i == 4 ? 9 : 0);
		MeshBlur blur = new MeshBlur();
		for(int x = 0 ; x < 3 ; x++)
			for(int y = 0 ; y < 3 ; y++)
				blur.myFilter[x, y] = 1;
		blur.applyFilter(verts, 3, 3);
		// The expected 9 / 4 at a corner is the spike of 9 shared over the four grid cells around
		// it. The centre sinks but stays above 0, and x and y never move.
		Assert.Equal(9f / 4, verts[0].z);
		Assert.InRange(verts[4].z, 0.1f, 8.9f);
		Assert.Equal(new Vector3(1, 2, verts[7].z), verts[7]);
	}
}
