/*
 * Checks the static game constants and how they meet the save: first-run seeding, reloading after
 * a restart, the per-level tables that SynchronizeProperties fills, and the tank upgrades. Several
 * tests call GameConstant directly, without going through any screen.
 */
using UnityEngine;
using Xunit;

public class GameConstantTests : GameTest
{
	[Fact]
	public void FirstRunSeedsTheSaveAndLaterRunsOnlyReloadIt()
	{
		// A new start from an empty save seeds 300 coins, one unlocked level, and Car1 and Car4 as
		// locked. The car screen then shows the default stats, and the garage defaults are already
		// saved.
		Assert.Equal(new[] { 300, 1, 0, 0 }, new[] { PlayerPrefs.GetInt(GameConstant.Tags.Coins), PlayerPrefs.GetInt(GameConstant.Tags.UnLockedLevels), PlayerPrefs.GetInt(GameConstant.Tags.Car1), PlayerPrefs.GetInt(GameConstant.Tags.Car4) });
		ToCars();
		Assert.Equal(new[] { "100", "150", "800", "2000", "20" }, new[] { Label("BoostText"), Label("SpeedText"), Label("EngineTorque"), Label("CarSelection/Brake"), Label("CarSelection/Nitrous") });
		Assert.Equal(500, PlayerPrefs.GetInt(GameConstant.Tags.SpeedPrice));
		Assert.Equal(0.25f, PlayerPrefs.GetFloat(GameConstant.Tags.BrakeTank));

		// Restart resets the static state but keeps the save. The spent coins and the upgraded
		// brake price and stat are therefore reloaded rather than seeded again.
		Play("CarSelection OnGarageClick", "Garage OnBrakeClick");
		Restart();
		Assert.Equal("0", Label("MainMenu/Coins"));
		ToCars();
		Play("CarSelection OnGarageClick");
		Assert.Equal("600", Label("BrakePrice"));
		Assert.Equal("2500", Label("CarSelection/Brake"));
	}

	[Fact]
	public void PriceTablesAreFilled()
	{
		Assert.Equal(new[] { 500, 1000, 3000, 5000 }, GameConstant.Tags.carsprice);
		// LevelPrice stays zero until a known level is synchronised. Level 1 fills it from 300 for
		// the first level to 3000 for the tenth.
		GameConstant.OpponentCarProperties.SynchronizeProperties(1);
		Assert.Equal(300, GameConstant.LevelProperties.LevelPrice[0]);
		Assert.Equal(3000, GameConstant.LevelProperties.LevelPrice[9]);
	}

	/// <summary>
	/// Each row gives a level's opponent count and laps, read at index level − 1, and the opponent
	/// car stats that level sets. Engine torque holds at 5000 for levels 5 to 9, top speed holds at
	/// 350 from level 4 on, and the opponent count drops back to 2 at level 6.
	/// </summary>
	[Theory]
	[InlineData(1, 2, 1, 1600, 2000, 100, 150)]
	[InlineData(2, 3, 2, 2000, 2200, 250, 200)]
	[InlineData(3, 4, 3, 2500, 2400, 350, 250)]
	[InlineData(4, 5, 4, 3000, 2400, 500, 350)]
	[InlineData(5, 6, 5, 5000, 2600, 1000, 350)]
	[InlineData(6, 2, 2, 5000, 3000, 1100, 350)]
	[InlineData(7, 3, 3, 5000, 3400, 1200, 350)]
	[InlineData(8, 4, 4, 5000, 3800, 1300, 350)]
	[InlineData(9, 5, 1, 5000, 4200, 1500, 350)]
	[InlineData(10, 6, 5, 5500, 4000, 1700, 350)]
	public void EachLevelSetsItsOwnOpponentsAndLaps(int level, int opponents, int laps, int engine, int brake, int boost, int topSpeed)
	{
		GameConstant.OpponentCarProperties.SynchronizeProperties(level);
		Assert.Equal(opponents, GameConstant.LevelProperties.NoOfOpponents[level - 1]);
		Assert.Equal(laps, GameConstant.LevelProperties.NoOfLaps[level - 1]);
		Assert.Equal(new[] { engine, brake, boost, topSpeed }, new[] { GameConstant.OpponentCarProperties.EngineTorque, GameConstant.OpponentCarProperties.Brake, GameConstant.OpponentCarProperties.Boost, GameConstant.OpponentCarProperties.TopSpeed });
	}

	[Fact]
	public void LevelOutsideTheTablesChangesNothing()
	{
		// Level 11 has no row, so the opponent torque keeps its start value of 800 and LevelPrice
		// stays zero.
		GameConstant.OpponentCarProperties.SynchronizeProperties(11);
		Assert.Equal(800, GameConstant.OpponentCarProperties.EngineTorque);
		Assert.Equal(0, GameConstant.LevelProperties.LevelPrice[0]);
	}

	[Fact]
	public void TankUpgradesAreSavedWithTheirStats()
	{
		// Loading the car properties and syncing the garage first gives the upgrade methods their
		// start values. One call each then saves a half-full tank, the doubled price and the
		// raised stat, with Brake going from 2000 to 2500.
		GameConstant.PlayerCarProperties.GetCarProperties();
		GameConstant.GarageProperties.Synchronize();
		GameConstant.GarageProperties.UpgradeSpeedTank();
		GameConstant.GarageProperties.UpgradeNitrousTank();
		GameConstant.GarageProperties.UpgradeEngineTank();
		GameConstant.GarageProperties.UpgradeBrakeTank();
		Assert.Equal(new[] { 0.5f, 0.5f, 0.5f, 0.5f }, new[] { PlayerPrefs.GetFloat(GameConstant.Tags.SpeedTank), PlayerPrefs.GetFloat(GameConstant.Tags.NitrousTank), PlayerPrefs.GetFloat(GameConstant.Tags.EngineTank), PlayerPrefs.GetFloat(GameConstant.Tags.BrakeTank) });
		Assert.Equal(new[] { 1000, 800, 1400, 600 }, new[] { PlayerPrefs.GetInt(GameConstant.Tags.SpeedPrice), PlayerPrefs.GetInt(GameConstant.Tags.NitrousPrice), PlayerPrefs.GetInt(GameConstant.Tags.EnginePrice), PlayerPrefs.GetInt(GameConstant.Tags.BrakePrice) });
		Assert.Equal(new[] { 200, 135, 25, 1200, 2500 }, new[] { PlayerPrefs.GetInt(GameConstant.Tags.TopSpeed), PlayerPrefs.GetInt(GameConstant.Tags.Boost), PlayerPrefs.GetInt(GameConstant.Tags.Nitrous), PlayerPrefs.GetInt(GameConstant.Tags.EngineTorque), PlayerPrefs.GetInt(GameConstant.Tags.Brake) });
	}
}
