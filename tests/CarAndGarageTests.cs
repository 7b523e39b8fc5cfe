/*
 * Drives the car selection and garage screens through a player's clicks from a fresh save of 300
 * coins, and checks what they show and save. Browsing, buying and the garage are tested apart.
 * Each garage upgrade is traced as coins taken, price doubled, tank filled by a quarter and stat
 * raised.
 */
using UnityEngine;
using Xunit;

public class CarAndGarageTests : GameTest
{
	[Fact]
	public void BrowsingShowsEachCarsLockAndPriceAndHidesTheArrowAtEitherEnd()
	{
		ToCars();
		Assert.False(Shown("CarSelection/Previous"));
		// The first car is unlocked, so it starts with no Previous arrow. OnNext moves lock, Buy
		// and price to the second car at once, while both arrows hide and the old model stays
		// until the 0.5 s switch ends.
		Play("CarSelection OnNext");
		Assert.True(Shown("CarSelection/Lock"));
		Assert.True(Shown("Buy"));
		Assert.False(Shown("Select"));
		Assert.Equal("500", Label("CarPrice"));
		Assert.False(Shown("CarSelection/Next"));
		Assert.True(Shown("RedCar"));
		Play("wait 0.5");
		Assert.False(Shown("RedCar"));
		Assert.True(Shown("BlueCar"));
		Assert.True(Shown("CarSelection/Previous"));
		// Three more steps reach the fifth and last car. Its price 5000 is the last entry of the
		// car price table, and the second car's 500 is the first, so each car after the first
		// shows the entry one below its position.
		Play("CarSelection OnNext", "wait 0.5", "CarSelection OnNext", "wait 0.5", "CarSelection OnNext", "wait 0.5");
		Assert.Equal("5000", Label("CarPrice"));
		Assert.True(Shown("BlackCar"));
		Assert.False(Shown("CarSelection/Next"));
		// The fourth OnPrevious is checked before its wait: lock and Select already follow the
		// first car, while the model and arrows follow only after 0.5 s.
		Play("CarSelection OnPrevious", "wait 0.5", "CarSelection OnPrevious", "wait 0.5", "CarSelection OnPrevious", "wait 0.5", "CarSelection OnPrevious");
		Assert.False(Shown("CarSelection/Lock"));
		Assert.True(Shown("Select"));
		Play("wait 0.5");
		Assert.True(Shown("RedCar"));
		Assert.False(Shown("CarSelection/Previous"));
		Assert.True(Shown("CarSelection/Next"));
	}

	[Fact]
	public void BuyingACarTakesItsPriceOrShowsTheAlert()
	{
		ToCars();
		// The blue car costs 500 against the seeded 300 coins, so buying shows the locked dialog
		// with the coins alert and leaves Car1 at 0 in the save.
		Play("CarSelection OnNext", "wait 0.5", "CarSelection onBuy");
		Assert.True(Shown("LockedDialog"));
		Assert.True(Shown("AlertCoins"));
		Assert.Equal(0, PlayerPrefs.GetInt(GameConstant.Tags.Car1));
		Play("CarSelection OnAlertErrorOkay");
		Assert.False(Shown("LockedDialog"));

		// Setting coins in the save alone lets the purchase through, so onBuy reads them from
		// there: 600 − 500 leaves 100, both saved and shown, and the car turns unlocked.
		PlayerPrefs.SetInt(GameConstant.Tags.Coins, 600);
		Play("CarSelection onBuy");
		Assert.Equal(1, PlayerPrefs.GetInt(GameConstant.Tags.Car1));
		Assert.Equal(100, PlayerPrefs.GetInt(GameConstant.Tags.Coins));
		Assert.Equal("100", Label("CarSelection/Coins"));
		Assert.False(Shown("CarSelection/Lock"));
		Assert.True(Shown("Select"));
	}

	[Fact]
	public void GarageOpensForAnUnlockedCarOnly()
	{
		ToCars();
		// The garage click does nothing on the locked blue car; back on the unlocked first car, it
		// opens the garage in place of the car screen.
		Play("CarSelection OnNext", "wait 0.5", "CarSelection OnGarageClick");
		Assert.False(Shown("Garage"));
		Play("CarSelection OnPrevious", "wait 0.5", "CarSelection OnGarageClick");
		Assert.True(Shown("Garage"));
		Assert.False(Shown("CarSelection"));
	}

	[Fact]
	public void GarageUpgradesChargeAndRaiseTanksPricesAndStats()
	{
		ToCars();
		Play("CarSelection OnGarageClick");
		Assert.Equal(new[] { "500", "400", "700", "300" }, new[] { Label("SpeedPrice"), Label("NitrousPrice"), Label("EnginePrice"), Label("BrakePrice") });
		Assert.Equal(0.25f, Fill("SpeedTank"));

		// The 300-coin brake upgrade spends all 300 coins, doubles its price to 600, fills the
		// tank from 0.25 to 0.5 and raises Brake from 2000 to 2500.
		Play("Garage OnBrakeClick");
		Assert.Equal("0", Label("Garage/Coins"));
		Assert.Equal("600", Label("BrakePrice"));
		Assert.Equal(0.5f, Fill("BrakeTank"));
		Assert.Equal(2500, GameConstant.PlayerCarProperties.Brake);
		// With 0 coins the speed upgrade shows the alert and hides Go until OnAlertOkay, and the
		// tank stays unchanged.
		Play("Garage OnSpeedClick");
		Assert.True(Shown("AlertDialog"));
		Assert.Equal("You do not have enough money to install", Label("AlertText"));
		Assert.False(Shown("Go"));
		Assert.Equal(0.25f, Fill("SpeedTank"));
		Play("Garage OnAlertOkay");
		Assert.False(Shown("AlertDialog"));
		Assert.True(Shown("Go"));

		// Coins set on PlayerProperties rather than the save are what the garage spends: 500 + 400
		// + 700 = 1600 out of 4100 leaves 2500, which is also written to the save. Each price then
		// doubles and each stat rises: TopSpeed 150 to 200, Boost 100 to 135, Nitrous 20 to 25,
		// EngineTorque 800 to 1200.
		GameConstant.PlayerProperties.Coins = 4100;
		Play("Garage OnSpeedClick", "Garage OnNitrousClick", "Garage OnEngineClick");
		Assert.Equal("2500", Label("Garage/Coins"));
		Assert.Equal(new[] { "1000", "800", "1400" }, new[] { Label("SpeedPrice"), Label("NitrousPrice"), Label("EnginePrice") });
		Assert.Equal(new[] { 0.5f, 0.5f, 0.5f }, new[] { Fill("SpeedTank"), Fill("NitrousTank"), Fill("EngineTank") });
		Assert.Equal(new[] { 200, 135, 25, 1200 }, new[] { GameConstant.PlayerCarProperties.TopSpeed, GameConstant.PlayerCarProperties.Boost, GameConstant.PlayerCarProperties.Nitrous, GameConstant.PlayerCarProperties.EngineTorque });
		Assert.Equal(2500, PlayerPrefs.GetInt(GameConstant.Tags.Coins));

		// Two more speed upgrades fill the tank to 1. Once it is full, another click shows
		// FullDialog and hides Go instead of upgrading.
		Play("Garage OnSpeedClick", "Garage OnSpeedClick");
		Assert.Equal(1f, Fill("SpeedTank"));
		Play("Garage OnSpeedClick");
		Assert.True(Shown("FullDialog"));
		Assert.False(Shown("Go"));
		Assert.Equal("0", Label("Garage/Coins"));
		Play("Garage OnFullDialog");
		Assert.False(Shown("FullDialog"));

		Play("Garage OnGo");
		Assert.False(Shown("Garage"));
		Assert.True(Shown("ModeSelection"));
	}
}
