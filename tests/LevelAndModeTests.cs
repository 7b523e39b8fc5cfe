/*
 * Walks the level, mode, training and loading screens from the car screen. It checks which screens
 * and controls show, what locks a level, and how the chosen level and mode lead to a loaded scene.
 * Level 1 is the only unlocked level on a fresh save, so level 2 serves as the locked case.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelAndModeTests : GameTest
{
	[Fact]
	public void LevelSelectionLocksUnlocksPagesAndGoesBack()
	{
		ToCars();
		Play("CarSelection Start_Btn");
		Assert.True(Shown("LevelSelection"));
		Assert.False(Shown("CarSelection"));
		Assert.False(Shown("MenuVehicles"));
		// Levels show five to a page: the first page has Level1 to Level5 with only a Next arrow,
		// the second Level6 to Level10 with only Back.
		Assert.False(Shown("Level6"));

		Play("LevelSelection OnNext");
		Assert.False(Shown("Level1"));
		Assert.True(Shown("Level10"));
		Assert.True(Shown("LevelSelection/Back"));
		Assert.False(Shown("LevelSelection/Next"));
		Play("LevelSelection OnPrevious");
		Assert.True(Shown("Level5"));
		Assert.False(Shown("Level6"));
		Assert.False(Shown("LevelSelection/Back"));

		// Choosing level 2 shows its lock and image, and ChangeHove moves the Hover marker under
		// Level2. Selecting it while locked shows the alert with the rewarded video offer instead
		// of mode selection.
		Play("LevelSelection OnLevelSelection 2", "LevelSelection ChangeHove Level2");
		Assert.True(Shown("LevelSelection/Lock"));
		Assert.Equal("Level2Image", Find("LevelImage").GetComponent<Image>().sprite.name);
		Assert.Equal("Level2", Find("Level2/Hover").transform.parent.gameObject.name);
		Play("LevelSelection OnSelectLevel");
		Assert.True(Shown("LevelSelection/Alert"));
		Assert.Equal("Sorry ! This Level is Locked", Label("AlertError"));
		Assert.True(Shown("RewardedVideo"));
		Assert.False(Shown("ModeSelection"));
		Play("LevelSelection OnAlertOkay");
		Assert.False(Shown("LevelSelection/Alert"));

		// OnBack restores the car screen together with its menu vehicles.
		Play("LevelSelection OnBack");
		Assert.True(Shown("CarSelection"));
		Assert.True(Shown("MenuVehicles"));
		Assert.False(Shown("LevelSelection"));

		// Selecting the unlocked level 1 fills its table row, 2 opponents and 1 lap, and moves on
		// to mode selection.
		Play("CarSelection Start_Btn", "LevelSelection OnLevelSelection 1", "LevelSelection OnSelectLevel");
		Assert.False(Shown("LevelSelection/Lock"));
		Assert.Equal(2, GameConstant.LevelProperties.NoOfOpponents[0]);
		Assert.Equal(1, GameConstant.LevelProperties.NoOfLaps[0]);
		Assert.True(Shown("ModeSelection"));
		Assert.False(Shown("LevelSelection"));
	}

	[Fact]
	public void RewardedVideoUnlocksOneMoreLevelOnlyWhenWatchedToTheEnd()
	{
		ToCars();
		Play("CarSelection Start_Btn", "LevelSelection OnLevelSelection 2", "LevelSelection OnSelectLevel");
		// Closing the rewarded video before its end hides the alert but leaves the unlocked count
		// at one.
		AppodealManager.instance.onRewardedVideoClosed(false);
		Assert.False(Shown("LevelSelection/Alert"));
		Assert.Equal(1, GameConstant.UnlockedLevels);

		// The video button plays the ad to its end here, so the alert closes, the unlocked count
		// rises to 2, and level 2 can then be selected.
		Play("LevelSelection OnSelectLevel", "LevelSelection RewardedVideo_btn");
		Assert.Contains("[ad] rewarded video shown", Printed());
		Assert.False(Shown("LevelSelection/Alert"));
		Assert.Equal(2, GameConstant.UnlockedLevels);
		Play("LevelSelection OnSelectLevel");
		Assert.True(Shown("ModeSelection"));
	}

	[Fact]
	public void ModeSelectionStepsThroughModesAndLeadsOn()
	{
		ToCars();
		// A failed 500-coin speed upgrade against 300 coins, dismissed, then Go reaches mode
		// selection at mode 1, where Back is hidden.
		Play("CarSelection OnGarageClick", "Garage OnSpeedClick", "Garage OnAlertOkay", "Garage OnGo");
		Assert.False(Shown("ModeSelection/Back"));
		Play("ModeSelection OnNext");
		Assert.Equal("Mode2Image", Find("ModeView").GetComponent<Image>().sprite.name);
		Assert.True(Shown("ModeSelection/Back"));
		// There are three modes: the third hides Next, and OnBack steps down to mode 2.
		Play("ModeSelection OnNext");
		Assert.False(Shown("ModeSelection/Next"));
		Play("ModeSelection OnBack");
		Assert.Equal(2, GameConstant.ModeSelection);
		Assert.True(Shown("ModeSelection/Next"));

		// OnPreviousScreen returns to the car screen, which reloads its stats from the save, so
		// the boost written there shows as 135.
		PlayerPrefs.SetInt(GameConstant.Tags.Boost, 135);
		Play("ModeSelection OnPreviousScreen");
		Assert.Equal("135", Label("BoostText"));
		Assert.True(Shown("CarSelection"));
		Assert.False(Shown("ModeSelection"));

		// OnMasterRaceMode picks mode 3, and OnSelect then shows Loading; the race scene loads 3 s
		// later.
		Play("CarSelection OnGarageClick", "Garage OnGo", "ModeSelection OnMasterRaceMode");
		Assert.Equal("Mode3Header", Find("ModeHeader").GetComponent<Image>().sprite.name);
		Play("ModeSelection OnSelect");
		Assert.True(Shown("Loading"));
		Assert.False(Shown("ModeSelection"));
		Play("wait 3");
		Assert.Contains("[scene] Race loaded", Printed());
	}

	[Fact]
	public void TrainingLeadsToGamePlayWhichLoadsTheTrainingScene()
	{
		ToCars();
		// Training mode uses the mode 1 image and leads to the GamePlay screen. There race
		// selection sets GameLevel to 1, and training selection sets it to 0 and loads the
		// training scene, which has the race manager but no opponents and no main menu.
		Play("CarSelection OnGarageClick", "Garage OnGo", "ModeSelection OnNext", "ModeSelection OnTrainingMode");
		Assert.Equal("Mode1Image", Find("ModeView").GetComponent<Image>().sprite.name);
		Play("ModeSelection OnSelect");
		Assert.True(Shown("GamePlay"));
		Assert.True(GameConstant.LevelSelection);

		Play("GamePlay OnRaceSelection");
		Assert.Equal(1, GameConstant.GameLevel);
		Play("GamePlay OnTrainingSelection");
		Assert.Equal(0, GameConstant.GameLevel);
		Assert.Contains("[scene] Training loaded", Printed());
		Assert.NotNull(Find("RaceManager"));
		Assert.Null(Find("Opponent1"));
		Assert.Null(Find("MainMenu"));
	}

	[Fact]
	public void LoadingBlinksAndLoadsTheRaceThreeSecondsAfterAConfirmedChoice()
	{
		ToCars();
		ToLoading();
		// The loading text blinks within 0.1 s. The waits add up to 0.1 + 2.88 = 2.98 s with no
		// race yet, and the last 0.02 s reaches exactly 3 s, when it loads.
		Color first = Find("LoadingText").GetComponent<Image>().color;
		Play("wait 0.1");
		Assert.NotEqual(first, Find("LoadingText").GetComponent<Image>().color);
		Play("wait 2.88");
		Assert.DoesNotContain("[scene] Race", Printed());
		Play("wait 0.02");
		Assert.Contains("[scene] Race loaded", Printed());
	}
}
