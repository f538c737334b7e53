// The game's one scene, built in code the way its fields and messages imply (the engine's scene file).
using UnityEngine;
using System.Collections.Generic;

public static class Scene {

	/// <summary>
	/// This is the default parent for Button, so it must be set before the first Button call; Build
	/// sets it with the cameras.
	/// </summary>
	static GameObject uiRoot;
	/// <summary>
	/// One material is shared by every Character's body and head and by LoadSkin.charMats; Build
	/// creates it before the first Character.
	/// </summary>
	static Material charMat;
	/// <summary>
	/// This is the callback target for Booster, so it must be set before the first Booster; Build
	/// sets it at the store.
	/// </summary>
	static GameObject storeCallbacks;
	/// <summary>
	/// One spinner fader is shared by every PurchaseBooster.
	/// </summary>
	static TweenAlpha spinner;
	/// <summary>
	/// Objects are queued here with their Resources folder, or null for none; the end of Build
	/// turns each into a prefab.
	/// </summary>
	static List<(GameObject, string)> prefabs = new List<(GameObject, string)>();

	/// <summary>
	/// The object is parented before localPosition is set, so x, y and z are relative to the
	/// parent, or world coordinates when parent is null.
	/// </summary>
	static GameObject Obj(string szName, GameObject parent, float x = 0, float y = 0, float z = 0) {
		GameObject go = new GameObject(szName);
		if(parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static UILabel Label(string szName, GameObject parent, string szText, float x = 0, float y = 0) {
		UILabel label = Obj(szName, parent, x, y).AddComponent<UILabel>();
		label.text = szText;
		return label;
	}

	/// <summary>
	/// The label text is the button's own name. With a null target, UIButtonMessage sends
	/// szFunction to the button itself, where the caller adds the receiving component; a null
	/// parent puts the button under uiRoot.
	/// </summary>
	static GameObject Button(string szName, float x, float y, GameObject target, string szFunction, GameObject parent = null) {
		GameObject go = Label(szName, parent ?? uiRoot, szName, x, y).gameObject;
		UIButtonMessage msg = go.AddComponent<UIButtonMessage>();
		msg.target = target;
		msg.functionName = szFunction;
		return go;
	}

	/// <summary>
	/// When played forward, TweenAlpha goes from 0 to its default target of 1 in 0.3 s; the sprite
	/// is the widget whose alpha it sets.
	/// </summary>
	static TweenAlpha Fader(string szName, GameObject parent, bool bActive) {
		GameObject go = Obj(szName, parent);
		go.AddComponent<UISprite>();
		TweenAlpha tween = go.AddComponent<TweenAlpha>();
		tween.from = 0;
		tween.duration = 0.3f;
		go.SetActive(bActive);
		return tween;
	}

	/// <summary>
	/// Builds an inactive root object with a mesh and its own Diffuse material, queues it under
	/// szFolder and returns the added T so the caller can set its fields.
	/// </summary>
	static T Prefab<T>(string szName, string szFolder, float z = 0) where T : Component {
		GameObject go = Obj(szName, null, 0, 0, z);
		go.AddComponent<MeshFilter>();
		go.AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material(Shader.Find("Diffuse")) };
		go.SetActive(false);
		prefabs.Add((go, szFolder));
		return go.AddComponent<T>();
	}

	/// <summary>
	/// A sound effect prefab: a clip of fLength seconds plus DestroyAudioEnd, queued with no folder
	/// and left active.
	/// </summary>
	static GameObject Effect(string szName, string szClip, float fLength) {
		GameObject go = Obj(szName, null);
		go.AddComponent<AudioSource>().clip = new AudioClip(szClip, fLength);
		go.AddComponent<DestroyAudioEnd>();
		prefabs.Add((go, null));
		return go;
	}

	/// <summary>
	/// The character: a Player-tagged root whose body collider takes the hits, and a head held on by
	/// a joint.
	/// </summary>
	static GameObject Character(string szName, GameObject parent) {
		GameObject root = Obj(szName, parent);
		// WeaponExplode.Blast finds the character by this tag and sends it Hurt.
		root.tag = "Player";
		root.AddComponent<MeshFilter>();
		root.AddComponent<MeshRenderer>().sharedMaterials = new[] { charMat };
		BoxCollider body = root.AddComponent<BoxCollider>();
		// The body box spans y 0 to 3, from its centre of 1.5 and height of 3, so the head at 3.5
		// sits just above it.
		body.center = new Vector3(0, 1.5f, 0);
		body.size = new Vector3(1, 3, 1);
		// playOnAwake is off, so this source stays silent until a script plays a clip.
		root.AddComponent<AudioSource>().playOnAwake = false;
		CharacterRandomSounds sounds = root.AddComponent<CharacterRandomSounds>();
		sounds.idle = new[] { new AudioClip("idle_hum", 1.5f), new AudioClip("idle_cough", 1) };
		sounds.hurt = new[] { new AudioClip("hurt_ouch", 0.5f), new AudioClip("hurt_argh", 0.7f) };
		GameObject head = Obj("Head", root, 0, 3.5f);
		head.AddComponent<MeshRenderer>().sharedMaterials = new[] { charMat };
		// The head stays kinematic while it is jointed; Decapitate destroys this Joint, unparents
		// the head and clears isKinematic so physics takes it.
		head.AddComponent<Rigidbody>().isKinematic = true;
		head.AddComponent<Joint>();
		root.AddComponent<Decapitate>().head = head.transform;
		return root;
	}

	/// <summary>
	/// With a null target and PurchaseClick, the click reaches the PurchaseBooster added to the
	/// same button. A null szInApp marks the restore button, and a null szCallback leaves
	/// callbackObj null too.
	/// </summary>
	static void Booster(string szName, GameObject page, float y, string szInApp, string szPref, bool bOneTime, string szCallback) {
		PurchaseBooster booster = Button(szName, 0, y, null, "PurchaseClick", page).AddComponent<PurchaseBooster>();
		booster.inAppString = szInApp;
		booster.playerPref = szPref;
		booster.value = 1;
		booster.oneTimePurchase = bOneTime;
		booster.bRestore = szInApp == null;
		booster.callbackObj = szCallback == null ? null : storeCallbacks;
		booster.callbackFunc = szCallback;
		booster.spinnerTween = spinner;
		// Each booster gets its own inactive Owned fader as a child.
		booster.purchasedImage = Fader("Owned", booster.gameObject, false);
	}

	/// <summary>
	/// Builds the scene; the engine wakes it on the first frame.
	/// </summary>
	public static void Build() {
		// Clearing the queue lets Build run again without turning objects from an earlier build
		// into prefabs a second time.
		prefabs.Clear();
		Shader dissolveShader = Shader.Find("Dissolve");
		charMat = new Material(Shader.Find("Diffuse"));
		charMat.name = "CharacterSkin";

		// Cameras: the UI camera sits far above the world, so its rays miss it.
		GameObject mainCam = Obj("MainCamera", null, 0, 5, -20);
		mainCam.tag = "MainCamera";
		Camera gameCamera = mainCam.AddComponent<Camera>();
		uiRoot = Obj("UIRoot", null, 0, 1000, 0);
		GameObject uiCam = Obj("UICamera", uiRoot, 0, 0, -10);
		Camera guiCamera = uiCam.AddComponent<Camera>();
		guiCamera.orthographic = true;

		// World: backgrounds, the backdrop that takes taps, the stage and the character.
		GameObject world = Obj("World", null);
		GameObject scenes = Obj("Scenes", world);
		// Two backgrounds, each with a light and a silent audio source; only Classroom starts
		// active, and NextBackground cycles them through scenes.transform.
		foreach(string szScene in new[] { "Classroom", "Gym" }) {
			GameObject bg = Obj(szScene, scenes);
			bg.AddComponent<Light>();
			bg.AddComponent<AudioSource>().playOnAwake = false;
			bg.SetActive(szScene == "Classroom");
		}
		GameObject backdrop = Obj("Backdrop", world, 0, 5, 10);
		// The 100 by 100 box at z 10 lies behind the stage as seen from the main camera at z -20.
		backdrop.AddComponent<BoxCollider>().size = new Vector3(100, 100, 1);
		backdrop.AddComponent<MyInputBehavior>().cam = gameCamera;
		GameObject stage = Obj("Stage", world);
		// The skin template's positionTag and parentTag both name this tag.
		stage.tag = "Respawn";
		Character("Teacher", stage);
		GameObject effects = Obj("Effects", world, 0, 2, 2);
		RandomActivation randomActivation = effects.AddComponent<RandomActivation>();
		GameObject sparks = Obj("Sparks", effects);
		sparks.AddComponent<ParticleSystem>();
		GameObject smoke = Obj("Smoke", effects);
		smoke.AddComponent<ParticleEmitter>();
		// Both effects are made inactive just below; RandomActivation gets the list with a 0.5 s
		// delayInbetween.
		randomActivation.objects = new[] { sparks, smoke };
		randomActivation.delayInbetween = 0.5f;
		sparks.SetActive(false);
		smoke.SetActive(false);
		GameObject ambience = Obj("Ambience", world);
		RandomSounds randomSounds = ambience.AddComponent<RandomSounds>();
		randomSounds.source = ambience.AddComponent<AudioSource>();
		randomSounds.source.playOnAwake = false;
		randomSounds.clips = new[] { new AudioClip("bird", 2), new AudioClip("school_bell", 3) };
		randomSounds.fDelayBetweenClips = 5;
		randomSounds.fRandomDelayBetweenClips = 3;
		Obj("Tank", world).AddComponent<Tank>();

		SceneManager sceneManager = mainCam.AddComponent<SceneManager>();
		sceneManager.world = world;
		sceneManager.guiTween = new TweenPosition[0];
		sceneManager.guiCamera = guiCamera;
		mainCam.AddComponent<HiResScreenShots>();

		AdsManager ads = Obj("AdsManager", null).AddComponent<AdsManager>();
		ads._szAndroidID = "example-android-id";
		ads._szIOSID = "example-ios-id";

		// Cash: the label, and the floating text that flies to it.
		UILabel cashLabel = Label("CashLabel", uiRoot, "$0", -200, 440);
		cashLabel.gameObject.AddComponent<Cash>();
		UILabel cashText = Label("CashText", uiRoot, "");
		MoveToPosition move = cashText.gameObject.AddComponent<MoveToPosition>();
		move.fTransitionTime = 1;
		move.fDelayDestroy = 0.2f;
		move.bLerpScale = true;
		move.fLerpScale = 0.5f;
		cashText.gameObject.SetActive(false);
		UpdateCash updateCash = Obj("UpdateCash", null).AddComponent<UpdateCash>();
		updateCash.cashLabel = cashLabel;
		updateCash.spawnCashTemplate = cashText.gameObject;
		updateCash.SpawnerRoot = uiRoot.transform;
		updateCash.gameCamera = gameCamera;
		updateCash.guiCamera = guiCamera;

		// Weapons: the shop's Resources folder and the effects they spawn.
		GameObject explosion = Effect("Explosion", "explosion", 1);
		explosion.AddComponent<ParticleSystem>();
		GameObject boom = Effect("ExplodeSound", "boom", 0.8f);
		foreach(string szName in new[] { "500", "Truck" }) {
			Car car = Prefab<Car>(szName, "Weapons");
			// The 500 pays 1 and the Truck pays 2.
			car.nCash = szName == "500" ? 1 : 2;
			car.explosion = explosion;
			car.explodeSound = boom;
			car.gameObject.AddComponent<Rigidbody>();
			car.gameObject.AddComponent<BoxCollider>().size = new Vector3(2, 1, 1);
			Dissolve dissolve = car.gameObject.AddComponent<Dissolve>();
			dissolve.dissolveShader = dissolveShader;
			dissolve.dissolveShaderTextureName = "_DissolveTex";
			dissolve.dissolveShaderValueName = "_DissolveValue";
			dissolve.dissolveTextures = new[] { new Texture2D(64, 64) };
			// The trigger box is 0.2 larger on each axis than the solid 2 x 1 x 1 box, so it
			// extends 0.1 past it on every side.
			GameObject trigger = Obj("Trigger", car.gameObject);
			BoxCollider triggerBox = trigger.AddComponent<BoxCollider>();
			triggerBox.size = new Vector3(2.2f, 1.2f, 1.2f);
			triggerBox.isTrigger = true;
		}
		ExplodeBot bot = Prefab<ExplodeBot>("Bot", "Weapons");
		bot.nCash = 1;
		bot.explodePref = explosion;
		bot.spawnOnDeath = new[] { boom };
		bot.gameObject.AddComponent<Rigidbody>();
		bot.gameObject.AddComponent<BoxCollider>();
		bot.gameObject.AddComponent<Explode>();
		// After the default 2 s fuse, the Bomb's Blast pays 1, spawns the explosion, sends Hurt to
		// the Player-tagged object and destroys the bomb.
		WeaponExplode bomb = Prefab<WeaponExplode>("Bomb", "Weapons");
		bomb.nCash = 1;
		bomb.spawnOnDeath = new[] { explosion };
		// The Rocket is queued at z -10; when it arrives, Blast pays nCashOnComplete, which is 1,
		// and spawns both explosion and boom.
		WeaponLaunch rocket = Prefab<WeaponLaunch>("Rocket", "Weapons", -10);
		rocket.nCashOnComplete = 1;
		rocket.scaleType = WeaponLaunch.eScale.SMALL;
		rocket.spawnOnDeath = new[] { explosion, boom };

		// Weapon shop: a table of copies of the template, one per prefab.
		GameObject shop = Obj("WeaponShop", uiRoot, -250, 300);
		UITable shopTable = shop.AddComponent<UITable>();
		// The template hangs under uiRoot, not under the shop's UITable, and is deactivated below,
		// so the table lays out only the copies.
		GameObject template = Obj("WeaponTemplate", uiRoot);
		template.tag = "Weapon";
		ClickedItem templateItem = template.AddComponent<ClickedItem>();
		templateItem.priceLabel = Label("Price", template, "");
		templateItem.usePrefZ = true;
		templateItem.randomX = new Vector2(-0.3f, 0.3f);
		templateItem.randomY = new Vector2(6, 8);
		CheckUnlocked unlocked = template.AddComponent<CheckUnlocked>();
		unlocked.itemsToHideOnUnlock = Obj("Lock", template);
		unlocked.itemsToHideOnUnlock.AddComponent<UISprite>();
		unlocked.defaultUnlockedName = "500";
		// With no target, Clicked goes to the template's own ClickedItem.
		template.AddComponent<UIButtonMessage>().functionName = "Clicked";
		Obj("UISlicedSprite", template).AddComponent<UISprite>();
		template.SetActive(false);
		PopulateScrollview3DModels populate = shop.AddComponent<PopulateScrollview3DModels>();
		populate.folderWithPrefs = "Weapons";
		populate.template = template;
		// This Sprite child is separate from the UISlicedSprite one and is given to the populator
		// as templateSprite.
		populate.templateSprite = Obj("Sprite", template).AddComponent<UISprite>();
		populate.templateItemScript = templateItem;
		populate.table = shopTable;

		// It is queued with no folder, so it is not among the Weapons prefabs the shop reads; the
		// Lightning button below holds it as objToActiveOnClick.
		Lightning lightning = Prefab<Lightning>("LightningBolt", null);
		lightning.nCash = 1;
		lightning.spawnOnDeath = new[] { boom };
		lightning.gameObject.AddComponent<AudioSource>().clip = new AudioClip("thunder", 1);
		lightning.gameObject.AddComponent<DestroyAudioEnd>();
		GameObject lightningItem = Button("Lightning", -250, -200, null, "Clicked");
		lightningItem.tag = "Weapon";
		ClickedItem lightningClick = lightningItem.AddComponent<ClickedItem>();
		lightningClick.objToActiveOnClick = lightning.gameObject;
		lightningClick.priceLabel = Label("Price", lightningItem, "");
		lightningClick.usePrefZ = true;

		// Skin bar: one button per character prefab, priced by the name's leading digits.
		foreach(string szName in new[] { "0Teacher", "250Nerd", "1000Robot" }) {
			prefabs.Add((Character(szName, null), "Characters"));
		}
		GameObject skinBar = Obj("SkinBar", uiRoot, 250, 300);
		PopulateSkinBar skins = skinBar.AddComponent<PopulateSkinBar>();
		skins.table = skinBar.AddComponent<UITable>();
		skins.characterPrefFolder = "Characters";
		skins.templateItem = Obj("SkinTemplate", uiRoot);
		// Placement sits at z -1, in front of the template.
		skins.templateObjectPlacement = Obj("Placement", skins.templateItem, 0, 0, -1);
		skins.templateClickedScript = skins.templateItem.AddComponent<ClickedSkin>();
		skins.templateClickedScript.priceLabel = Label("Price", skins.templateItem, "");
		skins.templateClickedScript.playerTag = "Player";
		skins.templateClickedScript.positionTag = "Respawn";
		skins.templateClickedScript.parentTag = "Respawn";
		skins.templateItem.AddComponent<UIButtonMessage>().functionName = "Clicked";
		Obj("UISlicedSprite", skins.templateItem).AddComponent<UISprite>();
		// Like the weapon template, this one lives under uiRoot rather than the bar and is
		// inactive.
		skins.templateItem.SetActive(false);

		// Store: two pages of purchase buttons that call StoreCallbacks.
		StoreCallbacks callbacks = Obj("StoreCallbacks", null).AddComponent<StoreCallbacks>();
		storeCallbacks = callbacks.gameObject;
		// The four pack sizes line up with the CashPack1 to CashPack4 callbacks below.
		callbacks.nCashPack1 = 1000;
		callbacks.nCashPack2 = 5000;
		callbacks.nCashPack3 = 12000;
		callbacks.nCashPack4 = 30000;
		// The spinner is active at start, and every Booster and ad-removal listener gets this one
		// spinner.
		spinner = Fader("Spinner", uiRoot, true);
		GameObject store = Obj("Store", uiRoot, 0, -300);
		StoreChangePage changePage = store.AddComponent<StoreChangePage>();
		changePage.pages = new TweenPosition[2];
		for(int i = 0 ; i < 2 ; i++) {
			// Page i sits at x = i * 2000, so page 1 is at 0 and page 2 at 2000.
			GameObject page = Obj("StorePage" + (i + 1), store, i * 2000);
			changePage.pages[i] = page.AddComponent<TweenPosition>();
			// from is (2000, 0, 0) and to keeps its zero default, so playing forward moves a page
			// from x 2000 to 0.
			changePage.pages[i].from = new Vector3(2000, 0, 0);
			changePage.pages[i].duration = 0.5f;
		}
		GameObject page1 = changePage.pages[0].gameObject;
		GameObject page2 = changePage.pages[1].gameObject;
		// Four repeatable packs sit at y -60, -120, -180 and -240; pack i buys cashpacki, stores
		// pref CashPacki and calls CashPacki on StoreCallbacks.
		for(int i = 1 ; i <= 4 ; i++) {
			Booster("CashPack" + i, page1, i * -60, "cashpack" + i, "CashPack" + i, false, "CashPack" + i);
		}
		// The two one-time packs come next, then Restore, whose null in-app id sets bRestore and
		// whose null callback leaves callbackObj unset.
		Booster("RemoveAds", page2, -60, "removeads", "AdRemoval", true, "RemoveAds");
		Booster("SkinLoaderPack", page2, -120, "skinloader", "SkinLoaderPack", true, "LoadSkin");
		Booster("Restore", page2, -180, null, "Restore", false, null);
		// Both buttons target the store object, so its StoreChangePage receives the page calls.
		Button("NextPage", 150, -300, store, "ChangePageRight");
		Button("PrevPage", -150, -300, store, "ChangePageLeft");

		// Ad-removal markers, told by listeners on the remove-ads purchase.
		Label("AdsOnMarker", uiRoot, "Ads on", 200, 440).gameObject.AddComponent<TurnOnNoAdRemoval>();
		Label("AdsOffMarker", uiRoot, "No ads", 200, 440).gameObject.AddComponent<TurnOffNoAdRemoval>();
		// Two PurchaseBoosters sit on one object, both for removeads and AdRemoval, and each sends
		// AdRemoved to one marker.
		GameObject listener = Obj("AdRemovalListener", uiRoot);
		foreach(string szMarker in new[] { "AdsOnMarker", "AdsOffMarker" }) {
			PurchaseBooster booster = listener.AddComponent<PurchaseBooster>();
			booster.inAppString = "removeads";
			booster.playerPref = "AdRemoval";
			// Find looks only at uiRoot's direct children by name, so the markers must exist
			// first, as they do above.
			booster.callbackObj = uiRoot.transform.Find(szMarker).gameObject;
			booster.callbackFunc = "AdRemoved";
			booster.spinnerTween = spinner;
			// Each listener booster gets its own inactive fader child.
			booster.purchasedImage = Fader("Unused", listener, false);
		}

		// Free cash for a video.
		FreeGold freeGold = Obj("FreeGold", null).AddComponent<FreeGold>();
		// The button targets the FreeGold object, so Clicked reaches FreeGold; the button starts
		// inactive.
		freeGold.objToEnableDisable = Button("FreeGoldButton", 0, 380, freeGold.gameObject, "Clicked");
		freeGold.objToEnableDisable.SetActive(false);

		// Skin loader behind the "LoadSkin" pref.
		LoadSkin loadSkin = Obj("SkinLoader", null).AddComponent<LoadSkin>();
		// PixelPete is one of the names the local skin server has a skin image for.
		loadSkin.username = Label("Username", uiRoot, "PixelPete", 0, -420);
		loadSkin.errorLabel = Label("SkinError", uiRoot, "Skin not found", 0, -460);
		loadSkin.charMats = new[] { charMat };
		foreach(string szFunction in new[] { "Clicked", "ClickedRandom" }) {
			// Two label buttons share one spot; each CheckPlayerPref compares pref LoadSkin with 1
			// by GREATEREQUAL and names the loader and its function, Clicked or ClickedRandom.
			GameObject go = Label(szFunction == "Clicked" ? "LoadSkinButton" : "RandomSkinButton", uiRoot, "Load skin", 0, -380).gameObject;
			CheckPlayerPref check = go.AddComponent<CheckPlayerPref>();
			check.playerPref = "LoadSkin";
			check.value = 1;
			check.operation = CheckPlayerPref.eOperation.GREATEREQUAL;
			check.target = loadSkin.gameObject;
			check.functionName = szFunction;
		}

		// Menus and small UI.
		Button("Quit", -280, 460, null, "Clicked").AddComponent<Quit>();
		Button("MoreApps", -280, 420, null, "Clicked").AddComponent<MoreApps>();
		Button("Feedback", -280, 380, null, "Email").AddComponent<Feedback>();
		Button("Decapitate", 280, 0, null, "Clicked").AddComponent<DecapitateCharacter>();
		// The reset uses the Player tag that the character carries.
		Button("Reset", 280, -40, null, "Clicked").AddComponent<ResetTransformOnClick>().objectsTag = "Player";
		Button("NextBackground", 280, -80, null, "Clicked").AddComponent<CycleScenes>().scenesRoot = scenes.transform;
		ToggleActive toggle = Label("ToggleTables", uiRoot, "Weapons/Skins", 0, 250).gameObject.AddComponent<ToggleActive>();
		toggle.obj = shop;
		toggle.obj2 = skinBar;
		UILabel nameLabel = Label("NameLabel", uiRoot, "Dummy", 0, 200);
		// CallFunctionsOnStart calls ToggleName once at start, and the ToggleName button sends the
		// same message to this label.
		nameLabel.gameObject.AddComponent<ToggleLabelName>().otherName = "Teacher";
		nameLabel.gameObject.AddComponent<CallFunctionsOnStart>().functionNames = new[] { "ToggleName" };
		Button("ToggleName", 100, 200, nameLabel.gameObject, "ToggleName");
		TurnOffOn splash = Label("Splash", uiRoot, "Drop things on the teacher!", 0, 100).gameObject.AddComponent<TurnOffOn>();
		splash.bStart = true;
		splash.delay = 2;
		GameObject hint = Obj("TapHint", uiRoot);
		DeactivateOnAwakeActivateAfterSeconds later = hint.AddComponent<DeactivateOnAwakeActivateAfterSeconds>();
		// The label is a child of the hint holder, so the holder stays active while the label is
		// the object switched off and back on.
		later.objToDeactivate = Label("TapHintLabel", hint, "Tap above the teacher", 0, 60).gameObject;
		later.fTimeToActivate = 3;
		HideOnPlatform hide = Label("GameCenter", uiRoot, "Game Center", 280, 460).gameObject.AddComponent<HideOnPlatform>();
		hide.bIOS = true;
		hide.bAndroid = true;

		// Prefabs leave the scene once built, some into a Resources folder.
		foreach((GameObject go, string szFolder) in prefabs)
			Engine.MakePrefab(go, szFolder);
	}
}
