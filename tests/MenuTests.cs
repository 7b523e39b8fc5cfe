/*
 * Checks the main menu: its music and coins at start, the delayed move to the car screen behind an
 * interstitial, the exit dialog, the store links, the delayed return and the buggies' ring sound.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MenuOpensWithItsMusicAndCoins()
	{
		Assert.Contains("[sound] MainMenuMusic", Printed());
		Assert.Equal("300", Label("MainMenu/Coins"));
	}

	[Fact]
	public void PlayShowsAnInterstitialThenTheCarSelection()
	{
		// Play shows the interstitial at once but the car screen only at 0.3 s. It then turns on
		// the menu camera and the menu vehicles in place of the waypoint vehicles.
		Play("MainMenu Main_Paly_BtnOnclick", "wait 0.28");
		Assert.Contains("[ad] interstitial shown", Printed());
		Assert.False(Shown("CarSelection"));
		Play("wait 0.02");
		Assert.True(Shown("CarSelection"));
		Assert.False(Shown("MainMenu"));
		Assert.True(Find("Camera").GetComponent<RGSK.MenuCamera>().enabled);
		Assert.True(Shown("MenuVehicles"));
		Assert.False(Shown("WayPointVehicles"));
	}

	[Fact]
	public void ExitAsksThenNoClosesAndYesQuits()
	{
		Play("MainMenu ApplicationExit");
		Assert.True(Shown("ExitDialog"));
		Assert.Contains("[ad] interstitial shown", Printed());
		Play("MainMenu ExitNoBtn");
		Assert.False(Shown("ExitDialog"));
		Assert.DoesNotContain("[quit]", Printed());
		Play("MainMenu ApplicationExit", "MainMenu ExitYesBtn");
		Assert.Contains("[quit]", Printed());
	}

	[Fact]
	public void RateUsAndMoreAppsOpenTheStore()
	{
		Play("MainMenu RateUs", "MainMenu MoreApps publisher");
		string printed = Printed();
		Assert.Contains("[link] https://play.google.com/store/apps/details?id=com.example.buggyracing", printed);
		Assert.Contains("[link] https://play.google.com/store/apps/developer?id=Example%20Studio", printed);
	}

	[Fact]
	public void BackFromTheCarsReturnsToTheMenuASecondLater()
	{
		ToCars();
		// The camera is moved first so the return can be seen to put it back at a fixed pose. The
		// switch back waits a full second.
		Find("Camera").transform.position = new Vector3(0f, 1f, 2f);
		Play("CarSelection Back_Btn_Onclick", "wait 0.98");
		Assert.True(Shown("CarSelection"));
		Play("wait 0.02");
		Assert.True(Shown("MainMenu"));
		Assert.False(Shown("CarSelection"));
		Assert.False(Find("Camera").GetComponent<RGSK.MenuCamera>().enabled);
		Assert.Equal("(-171.6, 45.8, -151.4)", Find("Camera").transform.position.ToString());
		Assert.Equal("(0, 130.603, 0)", Find("Camera").transform.rotation.ToString());
		Assert.False(Shown("MenuVehicles"));
		Assert.True(Shown("WayPointVehicles"));
	}

	[Fact]
	public void BuggiesSoundOnlyThroughARing()
	{
		// Clears the menu music printed at start so that only the trigger's sound is checked:
		// touching another buggy makes none, and a ring makes BuggySound.
		Printed();
		Play("Buggy1 OnTriggerEnter Buggy2");
		Assert.DoesNotContain("[sound]", Printed());
		Play("Buggy1 OnTriggerEnter Ring1");
		Assert.Contains("[sound] BuggySound", Printed());
	}
}
