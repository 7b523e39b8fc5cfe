/*
 * Lays out each scene's objects in code and wires every script field to the objects, labels and
 * placeholder assets it uses. Program registers Menu for "Menu" and Race for "Training" and
 * "Race", and the engine's Load calls the layout while loading is set. During that time
 * AddComponent and SetActive wake nothing, so each Awake, OnEnable and Start runs only after
 * layout returns, once every field here is filled. Panels made with Hidden stay asleep until a
 * script shows them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, laid out in code as the engine would load them from the scene files: the
/// objects, their components, and what each script's fields point at. Missing art (sprites, clips,
/// the car particle prefab) is a blank placeholder named for what it is.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The order fixes indices: index 0, RedCar, is the showroom car shown first, and Race uses the
	/// same order for its vehicles and player names ("RedCar" becomes "Red Car").
	/// </summary>
	static string[] CarNames = { "RedCar", "BlueCar", "GreenCar", "OrangeCar", "BlackCar" };

	public static void Menu()
	{
		GameObject camera = New("Camera", null, typeof(RGSK.MenuCamera));
		// A disabled script is left out of the running scripts, so it gets Awake after loading but
		// no OnEnable, Start or Update until it is enabled.
		camera.GetComponent<RGSK.MenuCamera>().enabled = false;
		camera.transform.position = new Vector3(-171.6f, 45.8f, -151.4f);
		camera.transform.rotation = Quaternion.Euler(0f, 130.603f, 0f);
		GameObject sound = SoundManager();
		// When the menu loads again, this object is laid out anew, but the kept first instance
		// already exists, so the new one's Awake destroys it.
		New("AppodealManager", null, typeof(AppodealManager));

		// Only MainMenu and the objects under it are active, so among the panels only its three
		// scripts wake and start after loading.
		GameObject mainMenu = New("MainMenu", null, typeof(MainMenuManagerScript), typeof(MainMenuController), typeof(CoinsControllerScript));
		GameObject carSelection = Hidden("CarSelection", null, typeof(CarSelectionControllerScript));
		GameObject garage = Hidden("Garage", null, typeof(GarageControllerScript));
		GameObject levelSelection = Hidden("LevelSelection", null, typeof(LevelScript));
		GameObject modeSelection = Hidden("ModeSelection", null, typeof(ModeSelectionControllerScript));
		GameObject gamePlay = Hidden("GamePlay", null, typeof(GameManager));
		GameObject loading = Hidden("Loading", null, typeof(LoadingControllerScript));
		GameObject menuVehicles = Hidden("MenuVehicles", null);
		GameObject[] showroom = Array.ConvertAll(CarNames, name => Hidden(name, menuVehicles));
		// This only sets RedCar's own flag, since its parent MenuVehicles is hidden; RedCar runs
		// once MenuVehicles is shown.
		showroom[0].SetActive(true);
		GameObject wayPointVehicles = New("WayPointVehicles", null);
		AudioClip buggySound = new AudioClip { name = "BuggySound" };
		// The two buggies share one clip, and each ring is a root object tagged "Rings".
		for (int i = 1; i <= 2; i++)
		{
			GameObject buggy = New("Buggy" + i, wayPointVehicles, typeof(Collider), typeof(AudioSource), typeof(MainMenuBuggySound));
			buggy.GetComponent<AudioSource>().clip = buggySound;
			buggy.GetComponent<MainMenuBuggySound>().buggySound = buggySound;
			New("Ring" + i, null, typeof(Collider)).tag = "Rings";
		}

		MainMenuManagerScript menu = mainMenu.GetComponent<MainMenuManagerScript>();
		menu.MainPanel = mainMenu;
		menu.CarSelection = carSelection;
		menu.CameraScript = camera;
		menu.WayPointVehicles = wayPointVehicles;
		menu.Vehicles = menuVehicles;
		menu.Exit_Dialog = Hidden("ExitDialog", mainMenu);
		menu.SoundManager = sound;
		mainMenu.GetComponent<MainMenuController>().ss = sound;
		mainMenu.GetComponent<CoinsControllerScript>().Coins = Label("Coins", mainMenu);

		CarSelectionControllerScript cars = carSelection.GetComponent<CarSelectionControllerScript>();
		cars.MainMenu = mainMenu;
		cars.CarSelection = carSelection;
		cars.CameraScript = camera;
		cars.SoundManager = sound;
		cars.WayPointVehicles = wayPointVehicles;
		cars.MenuVehicles = menuVehicles;
		cars.CarParticles = Hidden("CarParticles", null, typeof(ParticleSystem));
		cars.GameModeSelection = levelSelection;
		cars.BoostText = Label("BoostText", carSelection);
		cars.SpeedText = Label("SpeedText", carSelection);
		cars.EngineTorque = Label("EngineTorque", carSelection);
		cars.Brake = Label("Brake", carSelection);
		cars.Nitrous = Label("Nitrous", carSelection);
		cars.Coins = Label("Coins", carSelection);
		// The car selection's Coins label gets its own CoinsControllerScript that points at that
		// label. Three objects are named "Coins" (under MainMenu, CarSelection and Garage), and
		// Program.Find returns the first made, so a bare "Coins" means MainMenu's;
		// "CarSelection/Coins" reaches this one. Next, Back and Lock repeat the same way.
		cars.Coins.gameObject.AddComponent(typeof(CoinsControllerScript));
		cars.Coins.GetComponent<CoinsControllerScript>().Coins = cars.Coins;
		cars.Next = New("Next", carSelection);
		cars.Previous = New("Previous", carSelection);
		cars.GaragePanel = garage;
		cars.vehicles = showroom;
		cars.Lock = Hidden("Lock", carSelection);
		cars.Buy = New("Buy", carSelection);
		cars.Select = New("Select", carSelection);
		cars.CarPrice = Label("CarPrice", carSelection);
		cars.LockedDialog = Hidden("LockedDialog", carSelection);
		cars.AlertCoins = Hidden("AlertCoins", cars.LockedDialog);

		GarageControllerScript shop = garage.GetComponent<GarageControllerScript>();
		// Tanks start empty (fillAmount 0), where a plain Image starts full at 1.
		shop.SpeedTank = Tank("SpeedTank", garage);
		shop.BrakeTank = Tank("BrakeTank", garage);
		shop.EngineTank = Tank("EngineTank", garage);
		shop.NitrousTank = Tank("NitrousTank", garage);
		shop.Garage = garage;
		shop.ModeSelection = modeSelection;
		shop.Go = New("Go", garage);
		shop.AlertBackground = Hidden("AlertBackground", garage);
		shop.AlertDialog = Hidden("AlertDialog", garage);
		shop.AlertText = Label("AlertText", shop.AlertDialog);
		shop.FullDialog = Hidden("FullDialog", garage);
		shop.SM = sound;
		shop.CoinText = Label("Coins", garage);
		shop.SpeedPrice = Label("SpeedPrice", garage);
		shop.NitrousPrice = Label("NitrousPrice", garage);
		shop.EnginePrice = Label("EnginePrice", garage);
		shop.BrakePrice = Label("BrakePrice", garage);

		LevelScript levels = levelSelection.GetComponent<LevelScript>();
		levels.ModeSelection = modeSelection;
		levels.LevelSelection = levelSelection;
		levels.CarSelection = carSelection;
		levels.MenuVehicles = menuVehicles;
		// Level buttons and images pair by index: Level1 goes with Level1Image at index 0, and so
		// on to Level10 at index 9.
		levels.levels = new GameObject[10];
		levels.levelimages = new Sprite[10];
		for (int i = 0; i < 10; i++)
		{
			levels.levels[i] = New("Level" + (i + 1), levelSelection);
			levels.levelimages[i] = new Sprite { name = "Level" + (i + 1) + "Image" };
		}
		levels.Back = New("Back", levelSelection);
		levels.Next = New("Next", levelSelection);
		levels.Lock = New("Lock", levelSelection);
		levels.SM = sound;
		levels.Alert = Hidden("Alert", levelSelection);
		levels.AlertError = Label("AlertError", levels.Alert);
		levels.rewardVideoButton = Hidden("RewardedVideo", levels.Alert);
		levels.leveImage = New("LevelImage", levelSelection, typeof(Image)).GetComponent<Image>();
		levels.leveImage.sprite = levels.levelimages[0];
		// The hover marker starts as a child of the Level1 button.
		levels.hover_Image = Hover(levels.levels[0]);

		ModeSelectionControllerScript modes = modeSelection.GetComponent<ModeSelectionControllerScript>();
		modes.GamePlay = gamePlay;
		modes.modeselectionimages = new Sprite[3];
		modes.modeheader = new Sprite[3];
		for (int i = 0; i < 3; i++)
		{
			modes.modeselectionimages[i] = new Sprite { name = "Mode" + (i + 1) + "Image" };
			modes.modeheader[i] = new Sprite { name = "Mode" + (i + 1) + "Header" };
		}
		modes.MenuVehicles = menuVehicles;
		modes.ModeView = New("ModeView", modeSelection, typeof(Image));
		modes.ModeView.GetComponent<Image>().sprite = modes.modeselectionimages[0];
		modes.modeheaderview = New("ModeHeader", modeSelection, typeof(Image));
		modes.modeheaderview.GetComponent<Image>().sprite = modes.modeheader[0];
		modes.Next = New("Next", modeSelection);
		modes.Back = New("Back", modeSelection);
		modes.CarSelection = carSelection;
		modes.ModeSelection = modeSelection;
		// Unlike the level hover, this one hangs under the ModeSelection panel itself.
		modes.hover_Image = Hover(modeSelection);
		modes.Loading = loading;
		modes.SM = sound;
		// These are the same Text objects the car selection fills, not copies, so a write through
		// either script shows in both.
		modes.BoostText = cars.BoostText;
		modes.SpeedText = cars.SpeedText;
		modes.EngineTorque = cars.EngineTorque;
		modes.Brake = cars.Brake;
		modes.Nitrous = cars.Nitrous;

		loading.GetComponent<LoadingControllerScript>().LoadingText = New("LoadingText", loading, typeof(Image)).GetComponent<Image>();
	}

	/// <summary>
	/// The race scene, and the scene "Training", which is the same without opponents.
	/// </summary>
	public static void Race(bool opponents)
	{
		GameObject sound = SoundManager();
		// The five player vehicles are hidden children of RaceManager, in CarNames order.
		GameObject raceManager = New("RaceManager", null, typeof(RGSK.RaceManager), typeof(PalyerVehicles));
		PalyerVehicles players = raceManager.GetComponent<PalyerVehicles>();
		players.vehicles = Array.ConvertAll(CarNames, name => Hidden(name, raceManager));
		players.PlayerName = Array.ConvertAll(CarNames, name => name.Replace("Car", " Car"));
		// The opponents flag is part of the loop condition, so Training (false) builds no
		// opponents at all.
		for (int i = 1; opponents && i <= 2; i++)
		{
			GameObject opponent = New("Opponent" + i, null, typeof(RGSK.Car_Controller));
			// Both opponents have a child named OpponentManager; Find("OpponentManager") returns
			// Opponent1's, and "Opponent2/OpponentManager" reaches the second. Each manager's
			// field points at its own object.
			GameObject manager = New("OpponentManager", opponent, typeof(OpponentGameManagerScript));
			manager.GetComponent<OpponentGameManagerScript>().OpponentGameManager = manager;
		}
		New("StartLights", null, typeof(ParticleSystem), typeof(Renderer), typeof(ParticlesControl)).GetComponent<Renderer>().material = new Material { name = "StartLights" };

		// This racing-kit sound manager is separate from the game's SoundManagerScript object made
		// above, and it has its own AudioSource and clips.
		RGSK.SoundManager kitSound = New("RaceSoundManager", null, typeof(AudioSource), typeof(RGSK.SoundManager)).GetComponent<RGSK.SoundManager>();
		kitSound.buttonClick = new AudioClip { name = "RaceButtonClick" };
		kitSound.loadingSound = new AudioClip { name = "LoadingSound" };

		GameObject raceMenu = New("RaceMenu", null, typeof(GameStartScript));
		GameStartScript menu = raceMenu.GetComponent<GameStartScript>();
		// Loading starts hidden and Alert starts shown, both under RaceMenu.
		menu.Loading = Hidden("Loading", raceMenu);
		menu.Alert = New("Alert", raceMenu);
		menu.SoundManagers = sound;
	}

	/// <summary>
	/// The AudioSource is on the same object, so the script's Awake finds it once layout has
	/// returned. Both scenes call this, so each load makes a fresh sound manager.
	/// </summary>
	static GameObject SoundManager()
	{
		SoundManagerScript sound = New("SoundManager", null, typeof(AudioSource), typeof(SoundManagerScript)).GetComponent<SoundManagerScript>();
		sound.MainMenuMusic = new AudioClip { name = "MainMenuMusic" };
		sound.SelectionMusic = new AudioClip { name = "SelectionMusic" };
		sound.ButtonClick = new AudioClip { name = "ButtonClick" };
		return sound.gameObject;
	}

	/// <summary>
	/// The GameObject constructor adds the object to the engine's list. An object with a null
	/// parent is a root, which the next scene load destroys along with its children unless it is
	/// kept.
	/// </summary>
	static GameObject New(string name, GameObject parent, params Type[] components)
	{
		GameObject gameObject = new GameObject(name, components);
		gameObject.transform.SetParent(parent == null ? null : parent.transform);
		return gameObject;
	}

	/// <summary>
	/// The object is made active and then hidden. Because this runs inside a layout, hiding it
	/// sends no OnDisable, and its scripts were never woken.
	/// </summary>
	static GameObject Hidden(string name, GameObject parent, params Type[] components)
	{
		GameObject gameObject = New(name, parent, components);
		gameObject.SetActive(false);
		return gameObject;
	}

	static Text Label(string name, GameObject parent)
	{
		return New(name, parent, typeof(Text)).GetComponent<Text>();
	}

	static GameObject Tank(string name, GameObject parent)
	{
		GameObject tank = New(name, parent, typeof(Image));
		tank.GetComponent<Image>().fillAmount = 0f;
		return tank;
	}

	/// <summary>
	/// Because RectTransform is among the types, the constructor makes it the object's transform,
	/// so the result is a RectTransform typed as Transform.
	/// </summary>
	static Transform Hover(GameObject button)
	{
		return New("Hover", button, typeof(RectTransform)).transform;
	}
}
