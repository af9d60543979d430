// The host's part of the scenes: what the Unity editor's scene files would hold, built in code.
// Objects, their components and the references between them; every piece of art is a blank
// placeholder object.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	static readonly string[] Links = { "PressMoreGamesBtn", "PressFbBtn", "PressTtBtn", "PressRemoveAdsBtn" };

	public static void Register() {
		EngineHost.scenes["Conver"] = Conver;
		EngineHost.scenes["Help"] = Help;
		EngineHost.scenes["LevelSelect"] = LevelSelect;
		EngineHost.scenes["Loading"] = Loading;
		EngineHost.scenes["Game"] = Game;
	}

	static GameObject Go(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0) {
		var g = new GameObject(name);
		g.transform.parent = parent?.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static T Add<T>(string name, GameObject parent = null) where T : Component, new() => Go(name, parent).AddComponent<T>();

	/// <summary>A tk2d button for each handler, named after it ("PressStartBtn" makes "StartBtn").</summary>
	static void Buttons(GameObject target, GameObject parent, params string[] methods) {
		foreach (var m in methods) {
			var item = Add<tk2dUIItem>(m.StartsWith("Press") ? m.Substring(5) : m, parent);
			item.sendMessageTarget = target;
			item.SendMessageOnClickMethodName = m;
		}
	}

	static tk2dUIToggleButton Toggle(string name, GameObject target, string method) {
		var toggle = Add<tk2dUIToggleButton>(name, target);
		toggle.gameObject.AddComponent<tk2dUIItem>();
		toggle.sendMessageTarget = target;
		toggle.SendMessageOnToggleMethodName = method;
		return toggle;
	}

	static void Conver() {
		var ui = Add<UI_Conver>("UI_Conver");
		ui.bg = Add<BoxCollider>("bg");
		Buttons(ui.gameObject, ui.gameObject, new[] { "PressStartBtn", "PressSetBtn", "PressHelpBtn" }.Concat(Links).ToArray());
		var set = Add<UI_Setting>("uiSet");
		ui.uiSet = set.gameObject;
		set.soundBtn = Toggle("SoundBtn", ui.uiSet, "PressSoundBtn");
		set.musicBtn = Toggle("MusicBtn", ui.uiSet, "PressMusicBtn");
		set.soundXieGang = Go("soundXieGang", ui.uiSet);
		set.musicXieGang = Go("musicXieGang", ui.uiSet);
	}

	static void Help() {
		var ui = Add<UI_Help>("UI_Help");
		ui.bg = Add<BoxCollider>("bg");
		Buttons(ui.gameObject, ui.gameObject, "CloseBtn", "PressMoreGamesBtn", "PressFbBtn", "PressTtBtn");
	}

	static void LevelSelect() {
		var ui = Add<UI_LevelSelect>("UI_LevelSelect");
		ui.admobInterstitial = Go("admobInterstitial");
		Buttons(ui.gameObject, ui.gameObject, Links.Append("PressBackBtn").ToArray());
		Add<BoxCollider>("bg");
		var cover = Go("notTouch");
		cover.tag = "notTouch";
		cover.transform.localScale = Vector3.zero;
		var cars = Add<SelectCars>("SelectCars");
		Go("car1", cars.gameObject);
		Go("car2", cars.gameObject, 5);
		for (int i = 1; i <= 30; i++) {
			var button = Go("Level" + i.ToString("00"));
			button.AddComponent<tk2dUIItem>();
			var level = button.AddComponent<Level_new01>();
			level.lockObj = Go("lock", button);
			level.levelIndexText = Add<tk2dTextMesh>("number", button);
			level.gainStars = new[] { Go("star1", button), Go("star2", button), Go("star3", button) };
		}
	}

	static void Loading() {
		var ui = Add<UI_Load>("UI_Load");
		ui.tts = Add<tk2dTiledSprite>("progressBar", ui.gameObject);
		ui.admobInterstitial = Go("admobInterstitial");
	}

	/// <summary>The level scene, one for all 30 levels: the level is MyGameManager's curLevel.</summary>
	static void Game() {
		Add<Camera>("MainCamera").gameObject.tag = "MainCamera";
		var uiCamera = Add<Camera>("UICamera");
		uiCamera.transform.position = new Vector3(0, 0, -10);

		var car = Add<Car>("Truck");
		var truck = car.gameObject;
		truck.AddComponent<BoxCollider>();
		Go("heavyTruck_0313", truck);
		car.wfl = Go("wfl", truck, -1, 0, 2).AddComponent<WheelCollider>();
		car.wfr = Go("wfr", truck, 1, 0, 2).AddComponent<WheelCollider>();
		car.wbl = Go("wbl", truck, -1, 0, -2).AddComponent<WheelCollider>();
		car.wbr = Go("wbr", truck, 1, 0, -2).AddComponent<WheelCollider>();
		car.motoSound = truck.AddComponent<AudioSource>();
		car.leftLight = Add<Light>("leftLight", truck);
		car.rightLight = Add<Light>("rightLight", truck);
		var jib = Go("craneJib", truck, 0, 2, 1).AddComponent<CraneJib>();
		jib.gameObject.tag = "cranejib";
		var shovels = Go("shovels", jib.gameObject, 0, 0, 4).AddComponent<Shovels>();
		shovels.gameObject.tag = "shovels";
		shovels.minRotation_x = -40;
		shovels.maxRotation_x = 40;
		var driver = truck.AddComponent<TestMoveCar>();
		driver.carTarget = car;
		driver.shovels = shovels;
		driver.craneJib = jib;
		var loader = truck.AddComponent<ControllerLoader>();
		loader.craneJib = jib;
		loader.shovels = shovels;
		var smoke = truck.AddComponent<Yan>();
		smoke.car = car;
		smoke.yan = Add<ParticleSystem>("smoke", truck);

		var hud = Add<UI_Game>("UI_Game");
		hud.carTarget = car;
		hud.progressBar = Add<Image>("progressBar", hud.gameObject);
		hud.bar = Add<tk2dUIScrollbar>("bar", hud.gameObject);
		hud.p_bg = Add<tk2dSprite>("p_bg", hud.gameObject);
		hud.p_img = Add<tk2dSprite>("p_img", hud.gameObject);
		hud.loseObj = EngineHost.Prefab(LosePanel);
		hud.pauseObj = EngineHost.Prefab(PausePanel);
		Buttons(hud.gameObject, hud.gameObject, "PressPauseBtn");
		Add<tk2dUIScrollbar>("JibSlider").gameObject.AddComponent<CraneJibControlSlider>();
		Add<tk2dUIItem>("ToolBtn").gameObject.AddComponent<tk2dUIItemTool01>();
		var wheel = Go("Wheel", null, -330, -170).AddComponent<PanCtrl>();
		wheel.UIcamera = uiCamera;
		wheel.gameObject.AddComponent<tk2dSprite>();
		wheel.gameObject.AddComponent<BoxCollider>().size = new Vector3(200, 200, 1);
		car.panCtrl = wheel;

		// The loader rig, after the jib and its scrollbar so that it follows the jib's angle of this frame.
		var arm1 = Go("hydraulicArm_1", truck).AddComponent<HydraulicArm_1>();
		arm1.hydraulicArm_1Pos = Go("armPos", jib.gameObject, 0, 0, 2).transform;
		var shaft1 = Go("telescopicShaft_1", truck).AddComponent<TelescopicShaft_1>();
		shaft1.hydraulicArm_1 = arm1.transform;
		shaft1.telescopicShaft_1Pos = Go("shaftPos", truck, 0, 1, -1).transform;
		Go("hydraulicArm_2", truck).AddComponent<HydraulicArm_2>().craneJib = jib.transform;
		var shaft2 = Go("telescopicShaft_2", truck).AddComponent<TelescopicShaft_2>();
		shaft2.lookatTarget = arm1.transform;
		shaft2.postion = Go("shaft2Pos", truck, 0.5f, 1, -1).transform;
		shaft2.car = truck;
		var pipe = Go("pipeline01", truck, 0, 1, 0).AddComponent<Pipeline01>();
		pipe.petroleumPipeline = Go("pipeline02", truck, 0, 2, 3);
		pipe.petroleumPipelinePos = Go("pipePos", jib.gameObject, 0, 0, 2);

		var win = EngineHost.Prefab(WinPanel);
		var box = Go("RubbishBox", null, 10, 0, 10).AddComponent<RubbishBox>();
		box.winObj = win;
		box.gameObject.AddComponent<BoxCollider>();
		for (int i = 1; i <= 10; i++) {
			var rubbish = Go("Rubbish" + i, null, 5 + i, 0, 5);
			rubbish.tag = "Rubbish";
			rubbish.AddComponent<BoxCollider>();
		}
		var bay = Go("ParkingSpace", null, 0, 0, 30).AddComponent<TrueParkingSpace>();
		bay.winObj = win;
		bay.cube1 = StopCube("StopCube1", bay.gameObject, -1);
		bay.cube2 = StopCube("StopCube2", bay.gameObject, 1);
	}

	static StopCube StopCube(string name, GameObject bay, float x) {
		var cube = Go(name, bay, x, 0, 3);
		cube.AddComponent<Renderer>();
		cube.AddComponent<BoxCollider>();
		return cube.AddComponent<StopCube>();
	}

	static GameObject WinPanel() {
		var ui = Add<UI_Win>("UI_Win");
		ui.bg = Add<BoxCollider>("bg", ui.gameObject);
		ui.itemsObj = Go("items", ui.gameObject);
		ui.stars = new[] { Go("star1", ui.itemsObj), Go("star2", ui.itemsObj), Go("star3", ui.itemsObj) };
		Buttons(ui.gameObject, Go("winButtons", ui.itemsObj),
			new[] { "PressNextLevelBtn", "PressReStartBtn", "PressSelectLevelBtn", "PressMainmenuBtn" }.Concat(Links).ToArray());
		return ui.gameObject;
	}

	static GameObject LosePanel() {
		var ui = Add<UI_Lose>("UI_Lose");
		ui.bg = Add<BoxCollider>("bg", ui.gameObject);
		Buttons(ui.gameObject, ui.gameObject, new[] { "PressReStartBtn", "PressSelectLevelBtn", "PressMainmenuBtn" }.Concat(Links).ToArray());
		return ui.gameObject;
	}

	static GameObject PausePanel() {
		var ui = Add<UI_Pause>("UI_Pause");
		ui.bg = Add<BoxCollider>("bg", ui.gameObject);
		ui.star = Go("star", ui.gameObject);
		ui.itemObj = Go("items", ui.gameObject, -4.3f, 0, -0.5f);
		Buttons(ui.gameObject, ui.itemObj, new[] { "PressContinueBtn", "Hide", "PressReStartBtn", "PressSelectLevelBtn", "PressMainmenuBtn" }.Concat(Links).ToArray());
		return ui.gameObject;
	}
}
