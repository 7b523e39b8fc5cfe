/*
 * Plays into a race scene from the car screen. It checks what the race takes over from the menus,
 * the start lights, the in-race menu and the rate dialog, together with the ads and sounds they
 * print.
 */
using RGSK;
using UnityEngine;
using Xunit;

public class RaceTests : GameTest
{
	[Fact]
	public void RaceSceneTakesTheCarTheLevelsOpponentsAndTheCountdown()
	{
		// Unlocking Car1 in the save lets the blue car be picked. The race then uses it as the
		// player car, and Opponent2 gets level 1's opponent stats.
		PlayerPrefs.SetInt(GameConstant.Tags.Car1, 1);
		ToCars();
		Play("CarSelection OnNext", "wait 0.5");
		ToRace();
		RaceManager race = Find("RaceManager").GetComponent<RaceManager>();
		Assert.Equal("BlueCar", race.playerCar.name);
		Assert.Equal("Blue Car  (Player)", race.playerName);
		Car_Controller opponent = Find("Opponent2").GetComponent<Car_Controller>();
		Assert.Equal(new[] { 100f, 2000f, 150f, 1600f }, new[] { opponent.boost, opponent.brakeTorque, opponent.topSpeed, opponent.engineTorque });

		Material lights = Find("StartLights").GetComponent<Renderer>().material;
		Assert.Equal("Particles/Additive", lights.shader.name);
		Assert.Equal(Color.red, lights.GetColor("_TintColor"));
		// The start lights turn from red to yellow to green about a second apart.
		Play("wait 1.02");
		Assert.Equal(Color.yellow, lights.GetColor("_TintColor"));
		Play("wait 1");
		Assert.Equal(Color.green, lights.GetColor("_TintColor"));
	}

	[Fact]
	public void InRaceMenuPausesRestartsAndKills()
	{
		ToCars();
		ToRace();
		Assert.Contains("[ad] banner hidden", Printed());
		Play("RaceMenu onPause");
		string printed = Printed();
		Assert.Contains("[sound] RaceButtonClick", printed);
		Assert.Contains("[ad] interstitial shown", printed);
		Play("RaceMenu OnResume");
		Assert.Contains("[sound] ButtonClick", Printed());

		// Restart shows the loading panel with its sound for 2 s. Kill keeps the panel shown after
		// 3 s and brings the banner back.
		Play("RaceMenu OnRestart", "wait 1.98");
		Assert.Contains("[sound] LoadingSound", Printed());
		Assert.True(Shown("RaceMenu/Loading"));
		Play("wait 0.02");
		Assert.False(Shown("RaceMenu/Loading"));

		Play("RaceMenu Kill", "wait 3");
		Assert.True(Shown("RaceMenu/Loading"));
		Assert.Contains("[ad] banner shown", Printed());
	}

	[Fact]
	public void RateDialogYesOpensTheStoreAndRemembersNoCloses()
	{
		ToCars();
		ToRace();
		// OnNo only closes the rate dialog. OnYes, on a dialog shown by hand, closes it, opens the
		// store link and records the rating as 1.
		Play("RaceMenu OnNo");
		Assert.False(Shown("RaceMenu/Alert"));
		Assert.DoesNotContain("[link]", Printed());
		Find("RaceMenu/Alert").SetActive(true);
		Play("RaceMenu OnYes");
		Assert.False(Shown("RaceMenu/Alert"));
		Assert.Contains("[link] https://play.google.com/store/apps/details?id=com.example.buggyracing", Printed());
		Assert.Equal(1, GameConstant.GetRated());
	}
}
