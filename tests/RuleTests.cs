/*
 * Checks the rules and branches behind the jobs, most of them through single components or saved
 * prefs. Several tests pass a beforeLoad action to Load so that the prefs are in place before the
 * scene wakes, as if a past run had saved them.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using Op = CheckPlayerPref.eOperation;

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class RuleTests : GameTest {

	[Fact]
	public void CheckPlayerPrefSendsOnlyWhenItsComparisonHolds() {
		CheckPlayerPref check = Get<CheckPlayerPref>("LoadSkinButton");
		// Retargeted at CashPack1, so a sent message shows as $1000 more. Each pair of cases
		// straddles 1, the value the cases imply is compared: LESS sends at 0 but not at 1.
		check.target = Find("StoreCallbacks");
		check.functionName = "CashPack1";
		var cases = new (Op op, int nPref, bool bSent)[] {
			(Op.LESS, 0, true), (Op.LESS, 1, false), (Op.GREATER, 2, true), (Op.GREATER, 1, false),
			(Op.EQUAL, 1, true), (Op.EQUAL, 2, false), (Op.LESSEQUAL, 1, true), (Op.LESSEQUAL, 2, false),
			(Op.GREATEREQUAL, 1, true), (Op.GREATEREQUAL, 0, false) };
		foreach(var c in cases) {
			check.operation = c.op;
			CryptoPlayerPrefs.SetInt("LoadSkin", c.nPref);
			int nCash = UpdateCash.GetCash();
			Do("click LoadSkinButton");
			Assert.True(nCash + (c.bSent ? 1000 : 0) == UpdateCash.GetCash(), c.op + " with " + c.nPref);
		}
	}

	[Fact]
	public void SkinPriceComesFromLeadingDigitsAndARepeatClickIsSwallowed() {
		Do("wait 2");
		foreach(var c in new[] { ("Zombie", "$0"), ("12Ab3", "$12") }) {
			// A clone needs a frame to set its label. Zombie has no leading digits, so it costs
			// $0, and 12Ab3 gives $12, not $123.
			GameObject item = (GameObject)Object.Instantiate(Find("250Nerd"));
			item.GetComponent<ClickedSkin>().characterToSpawn = new GameObject(c.Item1);
			Engine.Frame();
			Assert.Equal(c.Item2, item.transform.Find("Price").GetComponent<UILabel>().text);
		}

		// A second click right after buying is ignored: $250 is charged once and the Player stays
		// the same object.
		Do("click 250Nerd");
		GameObject character = GameObject.FindGameObjectWithTag("Player");
		Do("click 250Nerd", "wait 1");
		Assert.Equal("$250", Cash);
		Assert.Same(character, GameObject.FindGameObjectWithTag("Player"));
	}

	[Fact]
	public void AnOwnedOneTimePurchaseShowsItsMarkerAndIgnoresClicks() {
		// Owned before the scene wakes, the pack shows Owned, has no PurchaseBooster and logs no
		// failure on click or Restore.
		Load(null, () => CryptoPlayerPrefs.SetInt("SkinLoaderPack", 1));
		Assert.True(Find("SkinLoaderPack").transform.Find("Owned").gameObject.activeSelf);
		Do("click SkinLoaderPack", "click Restore");
		Assert.DoesNotContain("failed:", Log);
		Assert.Null(Get<PurchaseBooster>("SkinLoaderPack"));
	}

	[Fact]
	public void AdsStayOffForABuyerEvenWithAutoInit() {
		// For a buyer with auto-init on, no ad is ready or attempted and drops leave the counter
		// at 0.
		Load(null, () => {
			CryptoPlayerPrefs.SetInt("AdRemoval", 1);
			Get<AdsManager>("AdsManager").bAutoInit = true;
		});
		Assert.False(Advertisement.isReady(AdsManager.szImageZoneID));
		AdsManager.ShowFullScreenAd();
		AdsManager.ShowVideoAd();
		Assert.DoesNotContain("trying unity ads", Log);
		Assert.False(Find("AdsOnMarker").activeSelf);
		Assert.True(Find("AdsOffMarker").activeSelf);
		Do("wait 2", "click 500");
		Assert.Equal(0, CryptoPlayerPrefs.GetInt("SpawnSceneItem"));
	}

	[Fact]
	public void HitAchievementsUnlockOncePastTheirThresholds() {
		// 102 hits cross the 100 threshold, reported once, but not 200.
		CryptoPlayerPrefs.SetInt("PlayerHitTimes", 100);
		Find("Teacher").SendMessage("Hurt");
		Find("Teacher").SendMessage("Hurt");
		Assert.Equal(1, Count("Social: HitTeacher100Time"));
		Assert.Equal(0, Count("Social: HitTeacher200Time"));
	}

	[Fact]
	public void TouchesTakeFreeSlotsAndKeepThemByFinger() {
		Engine.Touch(3, new Vector2(10, 20), TouchPhase.Began);
		Engine.Touch(5, new Vector2(30, 40), TouchPhase.Began);
		Engine.Frame();
		// Fingers 3 and 5 take slots 0 and 1, and free slots hold -1.
		Assert.Equal(new[] { 3, 5, -1, -1, -1 }, MyInput.n_fingerIDs);
		Assert.Equal(new Vector2(30, 40), MyInput.GetInputLocation(1));

		Engine.Touch(3, new Vector2(10, 20), TouchPhase.Stationary);
		Engine.Touch(5, new Vector2(20, 70), TouchPhase.Moved);
		Engine.Frame();
		Assert.Equal(new[] { false, true }, new[] { MyInput.g_KeyDrag[0], MyInput.g_KeyDrag[1] });
		Assert.Equal(new Vector2(10, 30), MyInput.GetInputLocationDiff(1));

		Engine.Touch(3, new Vector2(10, 20), TouchPhase.Ended);
		Engine.Touch(5, new Vector2(20, 70), TouchPhase.Stationary);
		Engine.Frame();
		Engine.Touch(9, new Vector2(50, 50), TouchPhase.Began);
		Engine.Frame();
		// Ended finger 3 keeps slot 0 but is no longer down, so finger 9 takes slot 2.
		Assert.False(MyInput.g_KeyDown[0]);
		Assert.Equal(new[] { 3, 5, 9 }, MyInput.n_fingerIDs[0..3]);
	}

	[Fact]
	public void StorePagesWrapBothWays() {
		// PrevPage on page 1 wraps to page 2, and NextPage wraps back.
		Do("click PrevPage", "wait 1");
		Assert.Equal(new[] { 2000f, 0 }, new[] { Find("StorePage1").transform.localPosition.x, Find("StorePage2").transform.localPosition.x });
		Do("click NextPage", "wait 1");
		Assert.Equal(new[] { 0, 2000f }, new[] { Find("StorePage1").transform.localPosition.x, Find("StorePage2").transform.localPosition.x });
	}

	[Fact]
	public void TheSavedWeaponIsEquippedAgainAtLaunch() {
		Load(null, () => {
			CryptoPlayerPrefs.SetInt("Lightning", 1);
			CryptoPlayerPrefs.SetString("WeaponEquiped", "Lightning");
		});
		Do("wait 2");
		Assert.Equal("LightningBolt", SceneManager.objectToSpawn.name);
		Assert.Equal("Lightning", CryptoPlayerPrefs.GetString("WeaponEquiped"));
	}
}
