/*
 * Builds each scene's object tree in code through small helpers that create a named child, attach
 * an NGUI widget or script, and wire a click or change callback. Register maps scene names to
 * closures, and Build runs the tree builder first, so script fields are assigned before the
 * scripts wake. UI2 holds the menus and the store; Play holds the round's screens and the mode
 * managers. Tween panels start at alpha 0 or 1, which decides what Commands.Show lists, while
 * dialogs are hidden with SetActive. Object names double as GameObject.Find paths.
 */
using System;
using UnityEngine;

/// <summary>
/// Builds the scenes in code, as the scene files would: each object, its scripts and the fields
/// the scene gives them. Art and sound are blank placeholders.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Registers "UI2" (build index 0) and "map1".."map6"; behind, when given, runs after each
	/// build, before the scripts' Awake.
	/// </summary>
	public static void Register (Action behind)
	{
		Application.AddScene ("UI2", () => Build (UI2, behind));
		for (int i = 1; i <= 6; i++) {
			// All six map scenes share the same Play tree; the loop index is not passed to Build,
			// so the maps differ only by name.
			Application.AddScene ("map" + i, () => Build (Play, behind));
		}
	}

	static void Build (Action scene, Action behind)
	{
		// The scene tree comes first, so behind can see and alter the finished objects.
		scene ();
		if (behind != null) {
			behind ();
		}
	}

	public static void UI2 ()
	{
		Games ();
		GameObject loading = Obj ("Loading", null);
		Loading l = loading.AddComponent<Loading> ();
		l.loadingPanel = Panel ("Panel", loading);
		Label ("Label", l.loadingPanel, "Loading...");
		l.loadingPanel.SetActive (false);
		Message ();

		GameObject menu = Obj ("Menu", null);
		MenuFps1 m = menu.AddComponent<MenuFps1> ();
		// Alpha 1 makes the menu the one tween panel visible when UI2 opens.
		m.at = Tween ("Panel", menu, 1f);
		m.menuFps1 = m.at.gameObject;
		foreach (string name in new string[] { "PlayBtn", "ShopBtn", "SettingBtn", "MoreBtn", "ExitBtn", "ShareBtn", "RateBtn", "Game1", "GetFreeCoinsBtn" }) {
			// Every menu button calls the same OnClick on MenuFps1, with no argument naming the
			// button.
			Button (name, m.menuFps1, m, "OnClick");
		}

		GameObject exit = Obj ("Exit", null);
		ExitFps1 e = exit.AddComponent<ExitFps1> ();
		e.exitFps1 = Panel ("Panel", exit);
		Label ("Label", e.exitFps1, "Exit?");
		// yesBtn is kept so ShowExit can hide Yes and leave only No; both reach ExitBtnResponse,
		// which tells them apart by BtnClick.btnname.
		e.yesBtn = Btn ("Yes", e.exitFps1, exit, "ExitBtnResponse");
		Btn ("No", e.exitFps1, exit, "ExitBtnResponse");
		e.exitFps1.SetActive (false);

		Store ();

		GameObject map = Obj ("Map", null);
		MapFps1 mf = map.AddComponent<MapFps1> ();
		mf.mapFps1 = Panel ("Panel", map);
		for (int i = 1; i <= 4; i++) {
			Button ("Map" + i, mf.mapFps1, mf, "OnClick");
		}

		GameObject info = Obj ("LevelInfo", null);
		LevelInfoFps1 li = info.AddComponent<LevelInfoFps1> ();
		// The LevelInfo panel is left active here because LevelInfoFps1.Awake, which runs after
		// the build, hides it and needs levelInfo already set.
		li.levelInfo = Panel ("Panel", info);
		li.level = Label ("Level", li.levelInfo, "");
		Btn ("Go", li.levelInfo, info, "LevelInfoBtnResponse");
		Btn ("Close", li.levelInfo, info, "LevelInfoBtnResponse");
	}

	static void Store ()
	{
		GameObject root = Obj ("Store", null);
		StoreFps1 s = root.AddComponent<StoreFps1> ();

		// Every Store section is a tween panel at alpha 0, so none shows until its AlphaTween
		// fades it in.
		s.storeFps1 = Tween ("Main", root, 0f);
		GameObject main = s.storeFps1.gameObject;
		s.coins = Label ("Coins", main, "");
		foreach (string name in new string[] { "weaponBtn", "ShopBtn", "LevelBtn", "SettingBtn", "rankBtn", "ExitBtn", "CoinsBtn", "PlayBtn", "Task", "Game1", "ACBtn", "GetFreeCoinsBtn" }) {
			Button (name, main, s, "OnClick");
		}
		s.selectedTab = new Transform[5];
		for (int i = 0; i < 5; i++) {
			s.selectedTab [i] = Sprite ("Tab" + i, main, "selected").transform;
		}

		s.wpFps1 = Tween ("Weapon", root, 0f);
		GameObject wp = s.wpFps1.gameObject;
		s.wpName = Label ("Name", wp, "");
		s.weapon = Sprite ("Weapon", wp, "AK47");
		s.weapon.atlas = new UIAtlas ();
		s.weapon.atlas.spriteList.Add (new UISpriteData { name = "AK47", width = 256, height = 128 });
		s.weapon.localSize = new Vector2 (256f, 128f);
		s.power = Label ("Power", wp, "");
		s.frate = Label ("FRate", wp, "");
		s.price = Label ("Price", wp, "");
		s.buyBtn = Button ("BuyBtn", wp, s, "OnClick");
		s.buyClipBtn = Button ("BuyClipBtn", wp, s, "OnClick");
		// ClipPrice hangs under BuyClipBtn, so its path is Store/Weapon/BuyClipBtn/ClipPrice.
		s.clipPrice = Label ("ClipPrice", s.buyClipBtn, "");
		s.equipBtn = Button ("EquipBtn", wp, s, "OnClick");
		s.equip = Label ("Equiped", wp, GameStringR.equiped).gameObject;
		s.clips = Label ("Clips", wp, "");
		s.wpList = new Transform[6];
		for (int i = 0; i < 6; i++) {
			// Rows are WeaponW1 to WeaponW6 while wpList counts from 0, so wpList [0] is WeaponW1;
			// each row's price label sits one level down, at WeaponW1/Price/Price.
			GameObject row = Button ("WeaponW" + (i + 1), wp, s, "OnClick");
			Label ("Name", row, "");
			Label ("Price", Obj ("Price", row), "");
			Sprite ("Sprite", row, "");
			Sprite ("lock", row, "lock");
			s.wpList [i] = row.transform;
		}

		s.shopFps1 = Tween ("Shop", root, 0f);
		Button ("FreeCoinsBtn", s.shopFps1.gameObject, s, "OnClick");
		Button ("WatchVideoCoinsBtn", s.shopFps1.gameObject, s, "OnClick");

		s.setFps1 = Tween ("Setting", root, 0f);
		GameObject set = s.setFps1.gameObject;
		s.sensitivity = Slider ("Sensitivity", set, s, "SensitivityChange");
		s.sensitivityValue = Label ("SensitivityValue", set, "");
		s.smoothSpeedSlider = Slider ("SmoothSpeed", set, s, "SmoothSpeedChange");
		s.smoothSpeedLabel = Label ("SmoothSpeedLabel", set, "");
		s.defense = Label ("Defense", set, "");
		s.input = Label ("Input", set, "");
		Button ("Upgrade", set, s, "OnClick");

		s.mapFps1 = Tween ("Level", root, 0f);
		GameObject lv = s.mapFps1.gameObject;
		foreach (string name in new string[] { "ExitBtn", "01CompetitiveBtn", "02BreakBombBtn", "03RescueHostageBtn", "PlayBtn1" }) {
			Button (name, lv, s, "OnClick");
		}
		s.modeDesc = Label ("ModeDesc", lv, "");
		s.selectModes = new Transform[3];
		for (int i = 0; i < 3; i++) {
			s.selectModes [i] = Sprite ("Mode" + i, lv, "selected").transform;
		}
		s.maps = new Transform[6];
		for (int i = 0; i < 6; i++) {
			// Mission buttons are mission01 to mission06; maps [i] holds each one's Selected
			// sprite, not the button itself.
			GameObject mission = Button ("mission0" + (i + 1), lv, s, "OnClick");
			s.maps [i] = Sprite ("Selected", mission, "selected").transform;
			// The holder is named "lock COIN", with a space, so in Commands only click and show
			// can name it, because they take the whole rest of the line as the path; slide, type
			// and send stop at the space.
			Label ("Result", Obj ("lock COIN", mission), "");
		}
		s.level = Obj ("Grid", lv).transform;
		for (int i = 1; i <= 16; i++) {
			GameObject cell = Button ("Level" + i, s.level.gameObject, s, "OnClick");
			Label ("Num1", cell, "");
			Sprite ("Background", cell, "bg");
			for (int j = 1; j <= 3; j++) {
				Sprite ("Stars" + j, cell, "star");
			}
		}
		s.lr = Obj ("LR", lv).transform;
		Button ("PreBtn", s.lr.gameObject, s, "OnClick");
		Button ("NextBtn", s.lr.gameObject, s, "OnClick");
		s.gangsterAndAiSet = Obj ("GangsterAndAi", lv).transform;
		s.eCount = Label ("ECount", s.gangsterAndAiSet.gameObject, "");
		Button ("Add", s.gangsterAndAiSet.gameObject, s, "OnClick");
		Button ("Reduce", s.gangsterAndAiSet.gameObject, s, "OnClick");
		s.eAiSlider = Slider ("AiSlider", s.gangsterAndAiSet.gameObject, s, "AiSliderChange");

		s.rankFps1 = Tween ("Rank", root, 0f);
		GameObject rank = s.rankFps1.gameObject;
		s.levelModes = new UILabel[4];
		s.customModes = new UILabel[4];
		s.hostageModes = new UILabel[4];
		for (int i = 0; i < 4; i++) {
			s.levelModes [i] = Label ("LevelMode" + (i + 1), rank, "");
			s.customModes [i] = Label ("Custom" + (i + 1), rank, "");
			s.hostageModes [i] = Label ("Hostage" + (i + 1), rank, "");
			// Each of Map1 to Map4 gets buttons named Map1Mode1 to Map1Mode3, so only the parent
			// in a path such as Store/Rank/Map3/Map1Mode2 tells them apart.
			GameObject boards = Obj ("Map" + (i + 1), rank);
			for (int j = 1; j <= 3; j++) {
				Button ("Map1Mode" + j, boards, s, "OnClick");
			}
		}

		s.loadToPlay = Tween ("Progress", root, 0f);
		// A null target leaves the progress slider without callbacks; it only holds a value.
		s.slider = Slider ("Slider", s.loadToPlay.gameObject, null, null);
		s.map = Sprite ("Map", s.loadToPlay.gameObject, "");
	}

	/// <summary>
	/// The play scene of every map: the round's interface and the six mode managers.
	/// </summary>
	public static void Play ()
	{
		Games ();
		Message ();

		GameObject pause = Obj ("Pause", null);
		PauseUI pu = pause.AddComponent<PauseUI> ();
		// The pause panel starts at alpha 0; its buttons go through BtnClick to PauseBtnResponse
		// on the Pause object, while the HUD's PauseBtn calls ShowQPause on the same PauseUI.
		pu.at = Tween ("Panel", pause, 0f);
		GameObject panel = pu.at.gameObject;
		pu.sensitivity = Slider ("Sensitivity", panel, pu, "SensitivityChange");
		pu.sensitivityValue = Label ("SensitivityValue", panel, "");
		pu.smoothSpeedSlider = Slider ("SmoothSpeed", panel, pu, "SmoothSpeedChange");
		pu.smoothSpeedLabel = Label ("SmoothSpeedLabel", panel, "");
		foreach (string name in new string[] { "Resume", "Exit", "GetFreeCoinsBtn" }) {
			Btn (name, panel, pause, "PauseBtnResponse");
		}
		pu.slider = Slider ("Slider", panel, null, null);

		GameObject play = Obj ("Play", null);
		PlayUI p = play.AddComponent<PlayUI> ();
		// The HUD is a plain panel that PlayUI.ShowPlay switches with SetActive; GamePlayR.Start
		// turns it on.
		p.hud = Panel ("HUD", play);
		Button ("PauseBtn", p.hud, pu, "ShowQPause");

		GameObject over = Obj ("Over", null);
		OverUI o = over.AddComponent<OverUI> ();
		o.at = Tween ("Panel", over, 0f);
		panel = o.at.gameObject;
		o.result = Label ("Result", panel, "");
		o.mode = Label ("Mode", panel, "");
		o.kills = Label ("Kills", panel, "");
		o.headShots = Label ("HeadShots", panel, "");
		o.time = Label ("Time", panel, "");
		o.reward = Label ("Reward", panel, "");
		o.levelObj = Obj ("LevelObj", panel);
		o.level = Label ("Level", o.levelObj, "");
		o.starBg = Sprite ("StarBg", panel, "starBg").gameObject;
		o.stars = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			o.stars [i] = Sprite ("Star" + (i + 1), panel, "star").gameObject;
		}
		o.slider = Slider ("Slider", panel, null, null);
		// NextLevelBtn is kept in a field while the other seven buttons are not; all eight report
		// to ResponseQOverBtn on Over.
		o.nextLevelBtn = Btn ("NextLevelBtn", panel, over, "ResponseQOverBtn");
		foreach (string name in new string[] { "RestartBtn", "MenuBtn", "RateBtn", "ShareBtn", "RankBtn", "Game1", "GetFreeCoinsBtn" }) {
			Btn (name, panel, over, "ResponseQOverBtn");
		}

		GameObject rate = Obj ("Rate", null);
		PlayRateFps1 r = rate.AddComponent<PlayRateFps1> ();
		r.playRateFps1 = Panel ("Panel", rate);
		Label ("Label", r.playRateFps1, "Rate us?");
		Btn ("Close", r.playRateFps1, rate, "PlayRateBtnResponse");
		Btn ("Rate", r.playRateFps1, rate, "PlayRateBtnResponse");
		r.playRateFps1.SetActive (false);

		GameObject marks = Obj ("QDT", null);
		// QDT's root carries its own UIPanel, and both marks start inactive, so neither appears
		// until shown.
		marks.AddComponent<UIPanel> ();
		QDT q = marks.AddComponent<QDT> ();
		q.success = Sprite ("Success", marks, "success").gameObject;
		q.fail = Sprite ("Fail", marks, "fail").gameObject;
		q.success.SetActive (false);
		q.fail.SetActive (false);

		GameObject gamePlay = Obj ("GamePlay", null);
		// GamePlayR.Awake looks up this tag to reach GameSoundResPlayR, so the tag and that
		// component must be on this same object before Awake runs.
		gamePlay.tag = "GamePlay";
		gamePlay.AddComponent<GamePlayR> ();
		GameSoundResPlayR sounds = gamePlay.AddComponent<GameSoundResPlayR> ();
		sounds.win = Clip ("win");
		sounds.lost = Clip ("lost");

		// Every manager sits on its own root named after its type; for example, a level round at
		// level 1 yields paths such as LevelModeManager/Gangster3.
		Obj ("GangsterQModeManager", null).AddComponent<GangsterQModeManager> ();
		Obj ("ZombieQModeManager", null).AddComponent<ZombieQModeManager> ();
		Obj ("EliteQModeManager", null).AddComponent<EliteQModeManager> ();
		Obj ("HostageRescueModeManager", null).AddComponent<HostageRescueModeManager> ();
		Obj ("BreakBombModeManager", null).AddComponent<BreakBombModeManager> ();
		Obj ("LevelModeManager", null).AddComponent<LevelModeManager> ();
	}

	/// <summary>
	/// The object tagged "Games" that both scenes hold.
	/// </summary>
	static void Games ()
	{
		GameObject games = Obj ("Games", null);
		// The Games tag is set during the build, before any script wakes, so a tag lookup in Awake
		// finds this object.
		games.tag = "Games";
		games.AddComponent<GameR> ();
		GameSoundResR sounds = games.AddComponent<GameSoundResR> ();
		sounds.button = Clip ("button");
		sounds.kehuanBtn = Clip ("kehuanBtn");
		sounds.menuSound = Clip ("menuSound");
		sounds.upgrade = Clip ("upgrade");
		sounds.buyBullet = Clip ("buyBullet");
		sounds.back = Clip ("back");
		sounds.equip = Clip ("equip");
		sounds.unlock = Clip ("unlock");
		sounds.upgrading = Clip ("upgrading");
		games.AddComponent<Ads> ();
		games.AddComponent<UnityAds> ();
		games.AddComponent<TapjoyAds> ();
	}

	static void Message ()
	{
		GameObject message = Panel ("Message", null);
		message.AddComponent<ShowMessage> ().label = Label ("Label", message, "");
	}

	static AudioClip Clip (string name)
	{
		// Each clip is a blank AudioClip with only a name and a length of 0.5 seconds.
		AudioClip clip = new AudioClip ();
		clip.name = name;
		clip.length = 0.5f;
		return clip;
	}

	static GameObject Obj (string name, GameObject parent)
	{
		GameObject go = new GameObject (name);
		if (parent != null) {
			// With no parent the object stays at the scene root, so its Find path starts with its
			// own name.
			go.transform.parent = parent.transform;
		}
		return go;
	}

	static GameObject Panel (string name, GameObject parent)
	{
		GameObject go = Obj (name, parent);
		go.AddComponent<UIPanel> ();
		return go;
	}

	static AlphaTween Tween (string name, GameObject parent, float alpha)
	{
		GameObject go = Panel (name, parent);
		// Alpha is set before AlphaTween is added; 0 hides the panel and its subtree from Show
		// until PlayForward or PlayForwardNow raises it.
		go.GetComponent<UIPanel> ().alpha = alpha;
		return go.AddComponent<AlphaTween> ();
	}

	static UILabel Label (string name, GameObject parent, string text)
	{
		UILabel label = Obj (name, parent).AddComponent<UILabel> ();
		label.text = text;
		return label;
	}

	static UISprite Sprite (string name, GameObject parent, string spriteName)
	{
		UISprite sprite = Obj (name, parent).AddComponent<UISprite> ();
		sprite.spriteName = spriteName;
		return sprite;
	}

	static UISlider Slider (string name, GameObject parent, MonoBehaviour target, string method)
	{
		UISlider slider = Obj (name, parent).AddComponent<UISlider> ();
		if (target != null) {
			slider.onChange.Add (new EventDelegate (target, method));
		}
		return slider;
	}

	/// <summary>
	/// An NGUI button whose click runs method on target; its label shows its name.
	/// </summary>
	static GameObject Button (string name, GameObject parent, MonoBehaviour target, string method)
	{
		// The label text is the button's own name, so Show prints a button as, for example,
		// Menu/Panel/PlayBtn: PlayBtn.
		GameObject go = Label (name, parent, name).gameObject;
		// onClick calls method on target directly and records nothing about which button was
		// clicked, unlike Btn.
		go.AddComponent<UIButton> ().onClick.Add (new EventDelegate (target, method));
		return go;
	}

	/// <summary>
	/// A button that sends functionName to target through BtnClick.
	/// </summary>
	static GameObject Btn (string name, GameObject parent, GameObject target, string functionName)
	{
		GameObject go = Label (name, parent, name).gameObject;
		// BtnClick stores the button's name in the static btnname before sending, so one receiver
		// method can serve several buttons by switching on that name.
		BtnClick click = go.AddComponent<BtnClick> ();
		click.target = target;
		click.functionName = functionName;
		return go;
	}
}
