// The game's scenes, built in code with the objects, components and field values that their scripts read.
// Art and sound are blank placeholders; objects are named after the fields that hold them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Shared by the menu and both race managers, so each of them asks the Vungle stub, which keeps
	/// loaded ads by placement string, for the same placement.
	/// </summary>
	public const string VunglePlacement = "RACE-PLACEMENT";

	/// <summary>Panels and pages that a player sees when their alpha is above 0 and they sit at x = 0.</summary>
	public static readonly HashSet<GameObject> Pages = new HashSet<GameObject>();

	/// <summary>Active, and every page that holds it is shown.</summary>
	public static bool Visible(GameObject o)
	{
		// Walks from the object itself up through its parents; any page on the way with alpha at
		// or below 0, or with its local x not 0, hides it. Every object put in Pages needs a
		// UIRect, or this line throws. A label under a page slid to x = 2000 gives false.
		for (var t = o.transform; t != null; t = t.parent)
			if (Pages.Contains(t.gameObject) && (t.GetComponent<UIRect>().alpha <= 0f || t.localPosition.x != 0f))
				return false;
		return o.activeInHierarchy;
	}

	public static void Register()
	{
		Engine.RegisterScene(0, "StartScene", () => new GameObject("StartScene").AddComponent<StartScene>());
		Engine.RegisterScene(1, "StartLoading", () => new GameObject("StartLoading").AddComponent<StartLoading>());
		Engine.RegisterScene(2, "MainMenu", MainMenuScene);
		Engine.RegisterScene(3, "LoadingScreen", LoadingScene);
		// Tracks 1 to 5 take indices 4 to 8 and share one builder.
		for (int track = 1; track <= 5; track++)
			Engine.RegisterScene(3 + track, "Track" + track, TrackScene);
		Engine.RegisterScene(9, "Credits", CreditsScene);
	}

	/// <summary>The object of that name in the scene (any case), or a new one.</summary>
	public static GameObject Obj(string name, Transform parent = null)
	{
		// The search ignores case and takes the first match, so fields of the same name in
		// different scripts share one object. The parent is used only for a new object; a found
		// one keeps its own.
		var o = Engine.Objects.FirstOrDefault(g => string.Equals(g.name, name, StringComparison.OrdinalIgnoreCase));
		if (o != null)
			return o;
		o = new GameObject(name);
		o.transform.SetParent(parent);
		return o;
	}

	/// <summary>Puts the named objects on a panel, so that they show with it.</summary>
	static void Under(string panel, params string[] names)
	{
		// Missing objects and panels are created, and existing ones are moved under the panel.
		foreach (var name in names)
			Obj(name).transform.SetParent(Obj(panel).transform);
	}

	static T Add<T>(GameObject o) where T : Component, new()
	{
		// An existing component of that type is reused, so repeated calls never stack copies.
		return o.GetComponent<T>() ?? o.AddComponent<T>();
	}

	/// <summary>Fills each unset object, panel, widget or sound field of a script with the scene object of its name.</summary>
	static void Wire(Component script)
	{
		// DeclaredOnly limits this to fields declared on the script's own class, not inherited
		// ones.
		foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			// Fields set before Wire keep their value, so a script's own choices must be assigned
			// before it is wired.
			if (f.GetValue(script) != null)
				continue;
			if (f.FieldType == typeof(GameObject))
				f.SetValue(script, Obj(f.Name));
			else if (typeof(Component).IsAssignableFrom(f.FieldType))
			{
				var o = Obj(f.Name);
				var existing = o.GetComponent(f.FieldType);
				f.SetValue(script, existing ?? o.AddComponent(f.FieldType));
				// Only a panel made here turns into a hidden page with a waiting fade-in; a panel
				// that already existed keeps its state.
				if (f.FieldType == typeof(UIPanel) && existing == null)
					Hidden<TweenAlpha>(o).GetComponent<UIPanel>().alpha = 0f;
			}
		}
	}

	/// <summary>A page (or, with page false, a widget) that starts hidden: its tween waits, disabled, to fade it in,
	/// slide it to x = 0, turn it or pulse it.</summary>
	static UIRect Hidden<T>(GameObject o, bool page = true) where T : UITweener, new()
	{
		if (page)
			Pages.Add(o);
		var tween = Add<T>(o);
		// Left disabled so that enabling or playing it later starts the move.
		tween.enabled = false;
		if (tween is TweenPosition slide)
		{
			// Starting at x = 2000 makes Visible treat the page as hidden; `to` stays at zero, so
			// playing forward slides it to x = 0.
			slide.from = new Vector3(2000, 0, 0);
			o.transform.localPosition = slide.from;
		}
		else if (tween is TweenRotation turn)
			turn.to = new Vector3(0, 0, 15);
		else if (tween is TweenScale pulse)
		{
			// Grows to 1.2 and back, looping while enabled.
			pulse.to = new Vector3(1.2f, 1.2f, 1);
			pulse.style = UITweener.Style.PingPong;
		}
		// Gives the page a UISprite when it has no UIRect, so that Visible can read its alpha.
		return o.GetComponent<UIRect>() ?? Add<UISprite>(o);
	}

	static T[] Many<T>(string name, int count, UIRect page, string text = null) where T : UIWidget, new()
	{
		var all = new T[count];
		for (int i = 0; i < count; i++)
		{
			// Objects are named from 1: "rimsPrice" with count 9 gives rimsPrice1 to rimsPrice9
			// under the page.
			all[i] = Add<T>(Obj(name + (i + 1), page.transform));
			// Labels get the text, null when none is given and the caller fills it in; other
			// widgets start disabled.
			if (all[i] is UILabel label)
				label.text = text;
			else
				all[i].enabled = false;
		}
		return all;
	}

	static GameObject Part(string name, Transform parent)
	{
		// Always a new inactive object, with no lookup by name as in Obj.
		var o = new GameObject(name);
		o.transform.SetParent(parent);
		o.SetActive(false);
		return o;
	}

	static GameObject[] Parts(string name, Transform parent)
	{
		// Ten parts numbered from 1, as Car01Spoiler1 to Car01Spoiler10.
		return Enumerable.Range(1, 10).Select(i => Part(name + i, parent)).ToArray();
	}

	static void MainMenuScene()
	{
		var menu = new GameObject("MainMenu").AddComponent<MainMenuScript>();
		menu.unityID = "UNITY-GAME";
		menu.vunglePlacementID = VunglePlacement;
		var stand = new GameObject("CarStand");
		Add<BoxCollider>(stand).isTrigger = true;
		menu.bodyPaints = Enumerable.Range(0, 31).Select(i => new Material("Paint" + i)).ToArray();
		// Speeds run 200, 210, up to 290 and torques are ten times those. Each upgrade level adds
		// 5 to speed and 50 to torque, so the third car at level 4 has speed 240 and torque 2400.
		int[] speed = Enumerable.Range(0, 10).Select(i => 200 + 10 * i).ToArray(), torque = speed.Select(s => s * 10).ToArray();
		menu.carsSpeedL0 = speed;
		menu.carsSpeedL1 = speed.Select(s => s + 5).ToArray();
		menu.carsSpeedL2 = speed.Select(s => s + 10).ToArray();
		menu.carsSpeedL3 = speed.Select(s => s + 15).ToArray();
		menu.carsSpeedL4 = speed.Select(s => s + 20).ToArray();
		menu.carsTorL0 = torque;
		menu.carsTorL1 = torque.Select(t => t + 50).ToArray();
		menu.carsTorL2 = torque.Select(t => t + 100).ToArray();
		menu.carsTorL3 = torque.Select(t => t + 150).ToArray();
		menu.carsTorL4 = torque.Select(t => t + 200).ToArray();
		menu.cars = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			// Cars are named Car01 to Car10, all tagged Player; only Car01 starts active.
			var car = new GameObject("Car" + (i + 1).ToString("00")) { tag = "Player" };
			var parts = car.AddComponent<CarScript>();
			parts.spoilers = Parts(car.name + "Spoiler", car.transform);
			parts.hoods = Parts(car.name + "Hood", car.transform);
			parts.tyres = Parts(car.name + "Rim", car.transform);
			parts.neons = Parts(car.name + "Neon", car.transform);
			parts.body = new GameObject(car.name + "Body");
			parts.body.transform.SetParent(car.transform);
			parts.body.AddComponent<MeshRenderer>().material = menu.bodyPaints[0];
			var controller = car.AddComponent<RCC_CarControllerV3>();
			controller.speed = speed[i];
			controller.engineTorque = torque[i];
			car.AddComponent<PlayerPositionWayPoints>();
			car.AddComponent<BoxCollider>();
			new GameObject("CameraPoint") { tag = "CameraPoint" }.transform.SetParent(car.transform);
			car.SetActive(i == 0);
			menu.cars[i] = car;
		}
		var camera = new GameObject("MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<BoxCollider>();
		camera.transform.position = new Vector3(0, 40, -200);
		// The camera's path starts where it stands and ends at (0, 3, -10); the orbit script waits
		// disabled.
		camera.AddComponent<BezierMover>().controlPoints = new[] { camera.transform.position, new Vector3(120, 30, -120), new Vector3(60, 10, -40), new Vector3(0, 3, -10) };
		var orbit = camera.AddComponent<MainMenuCameraControl>();
		orbit.target = stand.transform;
		orbit.enabled = false;
		camera.AddComponent<MainCameraTrigger>();
		camera.SetActive(false);
		menu.mainCamera = camera;
		// Runs after mainCamera is set, so that field is kept; it creates every panel and widget
		// the menu's fields name, which the calls below use.
		Wire(menu);
		Wire(camera.GetComponent<MainCameraTrigger>());
		menu.spoilersPrice = Many<UILabel>("spoilersPrice", 10, menu.customizeSpoiler, "$ 50");
		menu.hoodsPrice = Many<UILabel>("hoodsPrice", 10, menu.customizeHood, "$ 50");
		menu.neonsPrice = Many<UILabel>("neonsPrice", 10, menu.customizeNeon, "$ 50");
		menu.rimsPrice = Many<UILabel>("rimsPrice", 9, menu.customizeRims, "$ 80");
		menu.paintPrice = Many<UILabel>("paintPrice", 20, menu.customizePaint, "$ 25");
		string[] levels = { "$ 100", "$ 200", "$ 250", "$ 500" };
		var pages = new[] { menu.upgradeEngine, menu.upgradeSuspension, menu.upgradeGear, menu.upgradeTyres };
		string[] upgrades = { "Engine", "Suspension", "GearBox", "Tyres" };
		for (int u = 0; u < 4; u++)
		{
			string upgrade = upgrades[u];
			var page = pages[u];
			var prices = Many<UILabel>(upgrade + "UpdatePrice", 4, page);
			for (int i = 0; i < 4; i++)
				prices[i].text = levels[i];
			// Fields are looked up by upgrade name, as EngineUpdatePrice and EngineUpdateTick;
			// prices go $ 100 to $ 500 by level and the ticks start disabled.
			typeof(MainMenuScript).GetField(upgrade + "UpdatePrice").SetValue(menu, prices);
			typeof(MainMenuScript).GetField(upgrade + "UpdateTick").SetValue(menu, Many<UISprite>(upgrade + "UpdateTick", 4, page));
		}
		// These names are the ones Wire just gave objects, so Under moves those same objects onto
		// their panels.
		Under("mainPanel", "cashLabel", "mainmenuCasDisplay", "timerLabel", "removeAds");
		Under("carSelectionPanel", "carNameLabel", "carPriceLabel", "carNumber", "errorSelection", "unlockButton", "speedFillBar", "accFillBar", "controlFillBar", "stabilityFillBar");
		Under("mapSelectionPanel", "cashlabelcircuitmode", "unlockDesTrack2", "unlockDesTrack3", "unlockDesTrack4", "unlockDesTrack5");
		Under("dailyBonusPanel", "day1", "day2", "day3", "day4", "day5", "day6");
		// The main panel is the only menu page shown at start.
		menu.mainPanel.alpha = 1f;
		Pages.Add(menu.claimRewardPanel.gameObject);
		foreach (var page in pages)
		{
			Pages.Add(page.gameObject);
			page.alpha = 0f;
		}
		foreach (var page in new[] { menu.customizeSpoiler, menu.customizeHood, menu.customizePaint, menu.customizeNeon, menu.customizeRims })
			Hidden<TweenAlpha>(page.gameObject).alpha = 0f;
		foreach (var page in new[] { menu.upgradesSprite, menu.customizeSprite, menu.dailyBonusPanel, menu.buyCashPanel, menu.mainmenubuysprite, menu.settingSprite, menu.circuitbuysprite })
			Hidden<TweenPosition>(page.gameObject);
		foreach (var day in new[] { menu.day1, menu.day2, menu.day3, menu.day4, menu.day5, menu.day6 })
		{
			Hidden<TweenRotation>(day.gameObject, false);
			Add<BoxCollider>(day.gameObject);
		}
		Hidden<TweenScale>(menu.unlockButton.gameObject, false);
		menu.errorSelection.text = "UNLOCK THIS CAR FIRST";
		menu.errorSelection.enabled = false;
		menu.headingLabel.text = "SELECT CAR";
		menu.scroll.gameObject.SetActive(false);
		// Bars start empty.
		foreach (var bar in new[] { menu.speedFillBar, menu.accFillBar, menu.controlFillBar, menu.stabilityFillBar })
			bar.fillAmount = 0f;

		var wheel = new GameObject("SpinningWheel").AddComponent<SpinningWheel>();
		// Set before Wire, so the wheel keeps the menu's panel.
		wheel.spinWheelPanel = menu.wheelSpinPanel;
		Wire(wheel);
		Under("wheelSpinPanel", "rewardLabel", "spinButton", "claimRewardButton", "wheel", "pivotPoint");
		// The joint's connected body is a Rigidbody2D added to the wheel object.
		wheel.pivotPoint.AddComponent<WheelJoint2D>().connectedBody = wheel.wheel.AddComponent<Rigidbody2D>();
		wheel.claimRewardButton.SetActive(false);

		var gear = new GameObject("GearType");
		gear.AddComponent<Text>().text = "AUTO";
		gear.AddComponent<SliderTextShowText>().type = SliderTextShowText.Type.GearType;
		var driving = new GameObject("DrivingType");
		driving.AddComponent<Text>().text = "FWD";
		driving.AddComponent<SliderTextShowText>().type = SliderTextShowText.Type.DrivingType;
		var value = new GameObject("ValueText");
		value.AddComponent<Text>().text = "1x";
		value.AddComponent<SliderTextShow>().add = "x";
	}

	static void LoadingScene()
	{
		var loading = new GameObject("LoadingScreen").AddComponent<LoadingScreen>();
		Wire(loading);
		// The bar starts empty.
		loading.fillbar.fillAmount = 0f;
	}

	static void CreditsScene()
	{
		var credits = new GameObject("Credits");
		credits.AddComponent<AudioSource>();
		credits.AddComponent<UIPanel>().alpha = 0f;
		// Unlike the tweens from Hidden, this fade is added enabled; it takes 10 seconds and then
		// calls the credits script.
		var fade = credits.AddComponent<TweenAlpha>();
		fade.duration = 10f;
		fade.onFinished = credits.AddComponent<Credits>().OnTweenFinished;
		// With alpha 0 the credits count as hidden until the fade raises it.
		Pages.Add(credits);
	}

	static GameObject Car(string name, string tag, Vector3 at)
	{
		var car = new GameObject(name) { tag = tag };
		car.transform.position = at;
		// The controller starts disabled.
		car.AddComponent<RCC_CarControllerV3>().enabled = false;
		car.AddComponent<PlayerPositionWayPoints>();
		car.AddComponent<BoxCollider>();
		return car;
	}

	static void TrackScene()
	{
		// Enemy cars stand at x = 4 to 20 along z = -8, beside the player's spawn at x = 0.
		for (int i = 1; i <= 5; i++)
			Car("enemyCar" + i, "EnemyCar" + i, new Vector3(4 * i, 0, -8));
		new GameObject("playerSpawnPosition").transform.position = new Vector3(0, 0, -8);
		Add<RCC_UIController>(Obj("handbrake"));
		Obj("particleComplete").SetActive(false);
		Obj("otherGui").SetActive(false);
		Obj("mapCamera").AddComponent<Camera>();
		Obj("mapCamera").AddComponent<MapCameraFollow>();
		// Found or made through Obj, so scripts wired later with a field named mainCamera get this
		// same camera.
		var camera = Obj("mainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioListener>();
		camera.AddComponent<SmoothFollowCSharp>();
		var shake = camera.AddComponent<CameraShake>();
		shake.speedEffect = Obj("speedEffect");
		shake.speedEffect.SetActive(false);
		var display = new GameObject("Display").AddComponent<Display>();
		string[] rows = { "first", "second", "third", "fourth", "fifth", "sixth" };
		for (int i = 0; i < 6; i++)
			Add<UILabel>(Obj(rows[i], Obj("pos" + (i + 1)).transform));

		var general = new GameObject("General").AddComponent<General>();
		general.vunglePlacementID = VunglePlacement;
		Wire(general);
		general.controlsPanel.alpha = 0f;
		var start = new GameObject("RaceStart").AddComponent<RaceStart>();
		// The start panel is the race page shown at first.
		Wire(start);
		start.startpanel.alpha = 1f;
		var line = new GameObject("StartLine").AddComponent<LapCheckPoint>();
		line.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		line.numberOfCheckpoints = 2;
		Wire(line);
		// The lap reminder starts disabled.
		line.lapreminder.enabled = false;
		for (int i = 1; i <= 3; i++)
		{
			var checkpoint = new GameObject("Checkpoint" + i);
			checkpoint.AddComponent<BoxCollider>().isTrigger = true;
			checkpoint.AddComponent<WayPointsCheck>();
		}
		var positions = new GameObject("Positions").AddComponent<Positions>();
		Wire(positions);
		// The first-place label waits hidden for its fade.
		Hidden<TweenAlpha>(positions.firstlabel.gameObject, false);
		Wire(display);

		var zone = new GameObject("TrackCameraZone");
		zone.AddComponent<BoxCollider>().isTrigger = true;
		var trackCamera = new GameObject("TrackCamera");
		trackCamera.transform.position = new Vector3(30, 10, 50);
		trackCamera.AddComponent<Camera>();
		trackCamera.AddComponent<CameraLook>();
		// The zone holds the track camera that it switches to.
		zone.AddComponent<CameraCollider>().myCamera = trackCamera;
		new GameObject("Tree").AddComponent<TreeBehaviour>().cameramain = camera;
		var reference = new GameObject("ReferenceTyre");
		new GameObject("Tyre").AddComponent<TyreRotations>().referenceTyre = reference;
		var surface = new GameObject("Surface");
		surface.AddComponent<Renderer>().material = new Material("Surface");
		surface.AddComponent<Scroll_Mapping>();
		var crowd = new GameObject("SoundsPlay");
		var sounds = crowd.AddComponent<SoundsPlay>();
		// Three separate sources on one object, handed to the script as its sounds.
		sounds.sounds = new[] { crowd.AddComponent<AudioSource>(), crowd.AddComponent<AudioSource>(), crowd.AddComponent<AudioSource>() };

		// The older race manager, off in these scenes: `set Generals Generals.enabled true` turns it on.
		var older = new GameObject("Generals").AddComponent<Generals>();
		older.vunglePlacementID = VunglePlacement;
		// Obj matches names ignoring case, so fields named as in General reuse the objects General
		// was given.
		Wire(older);
		older.nextrace.text = "NEXT";
		Under("completedPanel", "playerFinishingPosition", "totalcashearnedLabel", "nextrace", "cashLabel", "firstpositionLabel", "secondpositionLabel",
			"thirdpositionLabel", "fourthpositionLabel", "fifthpositionLabel", "sixthpositionLabel");
		Under("startpanel", "go321label");
		Under("otherGui", "pos1", "pos2", "pos3", "pos4", "pos5", "pos6", "currentLapLabel", "rpmfillbar", "firstlabel");
		// Disabled after wiring, so its fields stay filled for when it is turned on.
		older.enabled = false;
	}
}
