/*
 * Keeps game-wide state in static fields and nested static classes backed by PlayerPrefs.
 * PlayerProperties holds the coin balance and seeds every default on a first run.
 * PlayerCarProperties and GarageProperties hold the player's car stats and upgrade levels and
 * prices, while OpponentCarProperties and LevelProperties fill in per-level opponent stats,
 * opponent counts, laps and prices. Tags holds the PlayerPrefs key names, message texts and car
 * prices. Getters copy a stored value into its static field and return it. Setters write the field
 * back and call PlayerPrefs.Save, and each garage upgrade raises its own level and price and then
 * stores the new car stat through PlayerCarProperties.
 */
using UnityEngine;

public class GameConstant : MonoBehaviour
{
	/// <summary>
	/// Set to 0 for training and 1 for racing by GameManager.
	/// </summary>
	public static int GameLevel = 1;
	public static int GameCar = 1;
	/// <summary>
	/// Zero-based index of the car shown in the car browser; the car selection screen moves it and
	/// uses it to index its vehicles array.
	/// </summary>
	public static int CarMaterial = 0;
	/// <summary>
	/// Number of cars in the browser, so the last index is TotalMaterial - 1.
	/// </summary>
	public static int TotalMaterial = 5;
	public static int TotalLevels = 10;
	public static int UnlockedLevels = 1;
	public static int UnlockedCars = 0;
	public static bool LevelSelection = false;
	/// <summary>
	/// One-based car number derived from CarMaterial by the car selection screen.
	/// </summary>
	public static int carNo = 1;
	public static int ModeSelection = 1;

	public static int Countdown = 0;

	public static bool Level_Complete = false;

	public static int GetUnlockedLevels()
	{
		// Returns 0 rather than 1 if the first-run seeding in DefaultPlayerProperties has not yet
		// stored this key.
		UnlockedLevels = PlayerPrefs.GetInt(GameConstant.Tags.UnLockedLevels);
		return UnlockedLevels;
	}

	public static void SetUnlockedLevels()
	{
		PlayerPrefs.SetInt(GameConstant.Tags.UnLockedLevels, UnlockedLevels);
		PlayerPrefs.Save();
	}

	public static int ISRated = 0;

	public static int GetRated()
	{
		ISRated = PlayerPrefs.GetInt(GameConstant.Tags.RateUS);
		return ISRated;
	}

	/// <summary>
	/// Stores 1 and also updates the cached field, so GetRated is not needed afterwards.
	/// </summary>
	public static void SetIsRated()
	{
		PlayerPrefs.SetInt(GameConstant.Tags.RateUS, 1);
		PlayerPrefs.Save();
		ISRated = 1;
	}

	public static void SetUnlockedCars()
	{
		PlayerPrefs.SetInt(GameConstant.Tags.UnlockedCars, UnlockedCars);
		PlayerPrefs.Save();
	}

	public static int GetUnlockedCars()
	{
		UnlockedCars = PlayerPrefs.GetInt(GameConstant.Tags.UnlockedCars);
		return UnlockedCars;
	}

	/// <summary>
	/// Coin balance and first-run setup; the Coins field is a cached copy of the stored value and
	/// is refreshed on every GetCoins call.
	/// </summary>
	public static class PlayerProperties
	{
		public static string Name = string.Empty;
		/// <summary>
		/// Read from PlayerPrefs when the class is first used, so before any seeding it is 0.
		/// </summary>
		public static int Coins = PlayerPrefs.GetInt(GameConstant.Tags.Coins);
		public static int InitialCoins = 300;

		/// <summary>
		/// Writes both the coin balance and GameConstant.UnlockedLevels, so the cached
		/// UnlockedLevels must be current before this is called or the stored level count is
		/// overwritten.
		/// </summary>
		public static void SavePlayerProperties()
		{
			PlayerPrefs.SetInt(GameConstant.Tags.Coins, Coins);
			PlayerPrefs.SetInt(GameConstant.Tags.UnLockedLevels, GameConstant.UnlockedLevels);
			PlayerPrefs.Save();
		}

		/// <summary>
		/// Refills carsprice on every call, which must happen before any price is read. First run
		/// is detected by ISFirstTime reading 0. It seeds 300 coins, level 1, four locked cars, the
		/// default car stats and the garage, whose setters save them all; after that it only
		/// reloads Coins.
		/// </summary>
		public static void DefaultPlayerProperties()
		{
			Debug.Log("DefaultPlayerProperties function called.");
			GameConstant.Tags.setcarprices();
			if (PlayerPrefs.GetInt(GameConstant.Tags.ISFirstTime) == 0)
			{

				Debug.Log("DefaultPlayerProperties function called if condition. ");
				PlayerPrefs.SetInt(GameConstant.Tags.ISFirstTime, 1);
				PlayerPrefs.SetInt(GameConstant.Tags.Coins, InitialCoins);
				PlayerPrefs.SetInt(GameConstant.Tags.UnLockedLevels, 1);
				Coins = PlayerPrefs.GetInt(GameConstant.Tags.Coins);
				PlayerPrefs.SetInt(GameConstant.Tags.UnlockedCars, 0);
				PlayerPrefs.SetInt(GameConstant.Tags.Car1, 0);
				PlayerPrefs.SetInt(GameConstant.Tags.Car2, 0);
				PlayerPrefs.SetInt(GameConstant.Tags.Car3, 0);
				PlayerPrefs.SetInt(GameConstant.Tags.Car4, 0);
				// Stores whatever the PlayerCarProperties fields hold at this moment, which are
				// their initializer values (torque 800, brake 2000, boost 100, nitrous 20, top
				// speed 150) unless code has changed them earlier.
				GameConstant.PlayerCarProperties.SetDefaultCarProperties();
				GameConstant.GarageProperties.SetGarageProperties();
			}
			else
			{
				Coins = PlayerPrefs.GetInt(GameConstant.Tags.Coins);
			}
		}

		/// <summary>
		/// Each call runs DefaultPlayerProperties, so reading the balance also refills carsprice
		/// and reloads Coins from storage, which discards any unsaved change to the field.
		/// </summary>
		public static string GetCoins()
		{
			DefaultPlayerProperties();
			return Coins.ToString();
		}

	}

	/// <summary>
	/// Stats for opponent cars, chosen per level by SynchronizeProperties; each LevelN method
	/// assigns all five fields.
	/// </summary>
	public static class OpponentCarProperties
	{
		public static bool IsNitrous = false;
		public static int EngineTorque = 800;
		public static int Brake = 2000;
		public static int Boost = 100;
		public static int TopSpeed = 150;

		private static void DefaultProperties()
		{
			EngineTorque = 1600;
			Brake = 2000;
			Boost = 100;
			IsNitrous = false;
			TopSpeed = 150;
		}

		private static void Level2Properties()
		{
			IsNitrous = false;
			EngineTorque = 2000;
			Brake = 2200;
			Boost = 250;
			TopSpeed = 200;
		}

		private static void Level3Properties()
		{
			EngineTorque = 2500;
			Brake = 2400;
			Boost = 350;
			TopSpeed = 250;
			IsNitrous = false;
		}

		private static void Level4Properties()
		{
			EngineTorque = 3000;
			Brake = 2400;
			Boost = 500;
			IsNitrous = true;
			TopSpeed = 350;
		}

		private static void Level5Properties()
		{
			EngineTorque = 5000;
			Brake = 2600;
			Boost = 1000;
			IsNitrous = true;
			TopSpeed = 350;
		}

		private static void Level6Properties()
		{
			EngineTorque = 5000;
			Brake = 3000;
			Boost = 1100;
			IsNitrous = true;
			TopSpeed = 350;
		}

		private static void Level7Properties()
		{
			EngineTorque = 5000;
			Brake = 3400;
			Boost = 1200;
			IsNitrous = true;
			TopSpeed = 350;

		}

		private static void Level8Properties()
		{
			EngineTorque = 5000;
			Brake = 3800;
			Boost = 1300;
			IsNitrous = true;
			TopSpeed = 350;

		}

		private static void Level9Properties()
		{
			EngineTorque = 5000;
			Brake = 4200;
			Boost = 1500;
			IsNitrous = true;
			TopSpeed = 350;
		}

		private static void Level10Properties()
		{
			EngineTorque = 5500;
			Brake = 4000;
			Boost = 1700;
			IsNitrous = true;
			TopSpeed = 350;
		}

		/// <summary>
		/// For levels 1 to 10 this sets the opponent stats, fills that level's opponent count and
		/// laps, and refills every level price. For example, level 4 gives torque 3000, boost 500,
		/// nitrous on, 5 opponents and 4 laps. Any other value, including 0 for training, leaves
		/// all of them unchanged.
		/// </summary>
		public static void SynchronizeProperties(int level)
		{
			switch (level)
			{
				case 1:
					DefaultProperties();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;
				case 2:
					Level2Properties();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;
				case 3:
					Level3Properties();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;
				case 4:
					Level4Properties();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;
				case 5:
					Level5Properties();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;
				case 6:
					Level6Properties();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level); break;
				case 7:
					Level7Properties();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;
				case 8:
					Level8Properties();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;
				case 9:
					Level9Properties();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;
				case 10:
					Level10Properties();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;
			}
		}
	}
	/// <summary>
	/// The player's car stats; the upgrade methods add fixed steps to the in-memory fields and
	/// write the results to PlayerPrefs.
	/// </summary>
	public static class PlayerCarProperties
	{
		public static int ee = 10;
		public static int EngineTorque = 800;
		public static int Brake = 2000;
		public static int Boost = 100;
		public static int Nitrous = 20;
		public static int TopSpeed = 150;
		public static int CarType = 1;

		/// <summary>
		/// Saves the current field values rather than fixed constants, so its result depends on
		/// what the fields hold when it runs.
		/// </summary>
		public static void SetDefaultCarProperties()
		{
			Debug.Log("Engine Torque is");
			Debug.Log(EngineTorque);
			PlayerPrefs.SetInt(GameConstant.Tags.EngineTorque, EngineTorque);
			PlayerPrefs.SetInt(GameConstant.Tags.Brake, Brake);
			PlayerPrefs.SetInt(GameConstant.Tags.Boost, Boost);
			PlayerPrefs.SetInt(GameConstant.Tags.Nitrous, Nitrous);
			PlayerPrefs.SetInt(GameConstant.Tags.TopSpeed, TopSpeed);
			PlayerPrefs.Save();
		}

		/// <summary>
		/// Missing keys read as 0 and replace the field defaults, so SetDefaultCarProperties must
		/// have run once, as DefaultPlayerProperties does on a first run, for the stats to be
		/// non-zero.
		/// </summary>
		public static void GetCarProperties()
		{
			// Each missing key reads as 0 and overwrites the field's initializer value.
			EngineTorque = PlayerPrefs.GetInt(GameConstant.Tags.EngineTorque);
			Brake = PlayerPrefs.GetInt(GameConstant.Tags.Brake);
			Boost = PlayerPrefs.GetInt(GameConstant.Tags.Boost);
			Nitrous = PlayerPrefs.GetInt(GameConstant.Tags.Nitrous);
			TopSpeed = PlayerPrefs.GetInt(GameConstant.Tags.TopSpeed);
		}

		private static void UpgradeTopSpeed()
		{
			TopSpeed = TopSpeed + 50;
		}

		private static void UpgradeBoost()
		{
			Boost = Boost + 35;
		}

		/// <summary>
		/// Adds 50 to top speed and 35 to boost, e.g. 150 and 100 become 200 and 135. The base is
		/// the in-memory field, so GetCarProperties should have loaded the stored values first, or
		/// the saved stat is rebuilt from whatever the field held.
		/// </summary>
		public static void UpgradeSpeed()
		{
			UpgradeTopSpeed();
			PlayerPrefs.SetInt(GameConstant.Tags.TopSpeed, TopSpeed);

			UpgradeBoost();
			PlayerPrefs.SetInt(GameConstant.Tags.Boost, Boost);

			PlayerPrefs.Save();
		}

		private static void UpgradeEngineTorque()
		{
			EngineTorque = EngineTorque + 400;
		}


		/// <summary>
		/// Adds 400 to engine torque, e.g. 800 becomes 1200, and saves it.
		/// </summary>
		public static void UpgradeEngine()
		{
			UpgradeEngineTorque();
			PlayerPrefs.SetInt(GameConstant.Tags.EngineTorque, EngineTorque);
			PlayerPrefs.Save();
		}

		private static void UpgradeNitrousSpeed()
		{
			Nitrous = Nitrous + 5;
		}

		/// <summary>
		/// Adds 5 to nitrous, e.g. 20 becomes 25, and saves it.
		/// </summary>
		public static void UpgradeNitrous()
		{
			UpgradeNitrousSpeed();
			PlayerPrefs.SetInt(GameConstant.Tags.Nitrous, Nitrous);
			PlayerPrefs.Save();
			Debug.Log("Nitrous is " + Nitrous);
		}

		/// <summary>
		/// Adds 500 to brake, e.g. 2000 becomes 2500, and saves it.
		/// </summary>
		public static void UpgradeBrake()
		{
			Brake = Brake + 500;
			PlayerPrefs.SetInt(GameConstant.Tags.Brake, Brake);
			PlayerPrefs.Save();
		}

	}

	/// <summary>
	/// Upgrade levels start at 0.25 and rise by 0.25 per purchase. Each price rises by its own
	/// starting value per purchase, e.g. speed costs 500, then 1000, then 1500.
	/// </summary>
	public static class GarageProperties
	{
		public static float speed = 0.25f;
		public static int speedprice = 500;
		public static float nitro = 0.25f;
		public static int nitroprice = 400;
		public static float engine = 0.25f;
		public static int engineprice = 700;
		public static float brake = 0.25f;
		public static int brakeprice = 300;

		/// <summary>
		/// Missing keys read as 0, so SetGarageProperties must have stored the defaults first, as
		/// DefaultPlayerProperties does on a first run.
		/// </summary>
		public static void Synchronize()
		{
			speed = PlayerPrefs.GetFloat(GameConstant.Tags.SpeedTank);
			speedprice = PlayerPrefs.GetInt(GameConstant.Tags.SpeedPrice);
			nitro = PlayerPrefs.GetFloat(GameConstant.Tags.NitrousTank);
			nitroprice = PlayerPrefs.GetInt(GameConstant.Tags.NitrousPrice);
			engine = PlayerPrefs.GetFloat(GameConstant.Tags.EngineTank);
			engineprice = PlayerPrefs.GetInt(GameConstant.Tags.EnginePrice);
			brake = PlayerPrefs.GetFloat(GameConstant.Tags.BrakeTank);
			brakeprice = PlayerPrefs.GetInt(GameConstant.Tags.BrakePrice);
		}
		/// <summary>
		/// Writes the four levels and four prices as they are held in memory; on a first run these
		/// are the initializer values.
		/// </summary>
		public static void SetGarageProperties()
		{
			PlayerPrefs.SetFloat(GameConstant.Tags.SpeedTank, speed);
			PlayerPrefs.SetFloat(GameConstant.Tags.NitrousTank, nitro);
			PlayerPrefs.SetFloat(GameConstant.Tags.EngineTank, engine);
			PlayerPrefs.SetFloat(GameConstant.Tags.BrakeTank, brake);

			PlayerPrefs.SetInt(GameConstant.Tags.SpeedPrice, speedprice);
			PlayerPrefs.SetInt(GameConstant.Tags.NitrousPrice, nitroprice);
			PlayerPrefs.SetInt(GameConstant.Tags.EnginePrice, engineprice);
			PlayerPrefs.SetInt(GameConstant.Tags.BrakePrice, brakeprice);

			PlayerPrefs.Save();
		}

		/// <summary>
		/// Raises the speed level by 0.25 and its price by 500, saves both, and then applies the
		/// car stat change through UpgradeSpeed, so a single call changes both the garage record
		/// and the car's top speed and boost.
		/// </summary>
		public static void UpgradeSpeedTank()
		{
			speed = speed + 0.250f;
			speedprice = speedprice + 500;
			PlayerPrefs.SetFloat(GameConstant.Tags.SpeedTank, speed);
			PlayerPrefs.SetInt(GameConstant.Tags.SpeedPrice, speedprice);
			PlayerPrefs.Save();
			GameConstant.PlayerCarProperties.UpgradeSpeed();
			Debug.Log(speed);
		}

		/// <summary>
		/// Same pattern for the engine: level +0.25, price +700, then torque +400 through
		/// UpgradeEngine.
		/// </summary>
		public static void UpgradeEngineTank()
		{
			engine = engine + 0.250f;
			engineprice = engineprice + 700;
			PlayerPrefs.SetInt(GameConstant.Tags.EnginePrice, engineprice);
			PlayerPrefs.SetFloat(GameConstant.Tags.EngineTank, engine);
			PlayerPrefs.Save();
			GameConstant.PlayerCarProperties.UpgradeEngine();
		}

		/// <summary>
		/// Same pattern for nitrous: level +0.25, price +400, then nitrous +5 through
		/// UpgradeNitrous.
		/// </summary>
		public static void UpgradeNitrousTank()
		{
			nitro = nitro + 0.250f;
			nitroprice = nitroprice + 400;
			PlayerPrefs.SetInt(GameConstant.Tags.NitrousPrice, nitroprice);
			PlayerPrefs.SetFloat(GameConstant.Tags.NitrousTank, nitro);
			PlayerPrefs.Save();
			GameConstant.PlayerCarProperties.UpgradeNitrous();
		}

		/// <summary>
		/// Same pattern for brakes: level +0.25, price +300, then brake +500 through UpgradeBrake.
		/// </summary>
		public static void UpgradeBrakeTank()
		{
			brakeprice = brakeprice + 300;
			brake = brake + 0.250f;
			PlayerPrefs.SetInt(GameConstant.Tags.BrakePrice, brakeprice);
			PlayerPrefs.SetFloat(GameConstant.Tags.BrakeTank, brake);
			PlayerPrefs.Save();
			GameConstant.PlayerCarProperties.UpgradeBrake();
		}
	}

	/// <summary>
	/// The constant strings are PlayerPrefs keys, so renaming one makes earlier saves unreadable
	/// under the new name.
	/// </summary>
	public static class Tags
	{
		public const string TopSpeed = "TopSpeed";
		public const string EngineTorque = "EngineTorque";
		public const string Brake = "Brake";
		public const string Boost = "Boost";
		public const string Nitrous = "Nitrous";

		public const string SpeedTank = "SpeedTank";
		public const string EngineTank = "EngineTank";
		public const string BrakeTank = "BrakeTank";
		public const string NitrousTank = "NitrousTank";

		public const string SpeedPrice = "SpeedPrice";
		public const string EnginePrice = "EnginePrice";
		public const string BrakePrice = "BrakePrice";
		public const string NitrousPrice = "NitrousPrice";

		public const string Car1 = "Car1";
		public const string Car2 = "Car2";
		public const string Car3 = "Car3";
		public const string Car4 = "Car4";

		public const string UnLockedLevels = "UnLockedLevels";
		public const string Coins = "Coins";
		public const string ISFirstTime = "ISFirstTime";
		public const string UnlockedCars = "UnlockedCars";

		/// <summary>
		/// Message texts shown to the player, as opposed to the storage keys above.
		/// </summary>
		public const string Error_LessMoney = "You do not have enough money to install";
		public const string Error_Full = "Installation is full";
		public const string Error_LockedLevelSelected = "Sorry ! This Level is Locked";
		public const string WiningLevel = "Congratulations ! You have unlocked the new level";
		public const string LostLevel = "Oops ! You lost";
		public const string RateUS = "RateUS";

		/// <summary>
		/// Index 0 to 3 matches Car1 to Car4; every entry is 0 until setcarprices runs.
		/// </summary>
		public static int[] carsprice = new int[4];

		/// <summary>
		/// Prices rise with the car index: 500, 1000, 3000 and 5000 coins.
		/// </summary>
		public static void setcarprices()
		{
			carsprice[0] = 500;
			carsprice[1] = 1000;
			carsprice[2] = 3000;
			carsprice[3] = 5000;
		}

	}
	/// <summary>
	/// The three arrays are sized from TotalLevels (10) when the class is first used and are
	/// indexed by level - 1; changing TotalLevels afterwards does not resize them.
	/// </summary>
	public static class LevelProperties
	{
		public static int[] LevelPrice = new int[TotalLevels];
		public static int[] NoOfLaps = new int[TotalLevels];
		public static int[] NoOfOpponents = new int[TotalLevels];

		/// <summary>
		/// Every level's price is its number times 300, e.g. level 1 costs 300 and level 10 costs
		/// 3000.
		/// </summary>
		public static void setLevelPrice()
		{
			for (int i = 0; i < TotalLevels; i++)
			{
				LevelPrice[i] = (i + 1) * 300;
			}
		}

		/// <summary>
		/// Levels 1 to 5 get 2 to 6 opponents, and levels 6 to 10 repeat 2 to 6; any other level
		/// leaves the array unchanged.
		/// </summary>
		public static void setNoOfOpponents(int level)
		{
			switch (level)
			{
				case 1:
					NoOfOpponents[(level - 1)] = 2;
					break;
				case 2:
					NoOfOpponents[(level - 1)] = 3;
					break;
				case 3:
					NoOfOpponents[(level - 1)] = 4;
					break;
				case 4:
					NoOfOpponents[(level - 1)] = 5;
					break;
				case 5:
					NoOfOpponents[(level - 1)] = 6;
					break;
				case 6:
					NoOfOpponents[(level - 1)] = 2;
					break;
				case 7:
					NoOfOpponents[(level - 1)] = 3;
					break;
				case 8:
					NoOfOpponents[(level - 1)] = 4;
					break;
				case 9:
					NoOfOpponents[(level - 1)] = 5;
					break;
				case 10:
					NoOfOpponents[(level - 1)] = 6;
					break;
			}
		}

		/// <summary>
		/// Levels 1 to 5 get 1 to 5 laps; levels 6 to 10 get 2, 3, 4, 1 and 5. Any other level
		/// leaves the array unchanged.
		/// </summary>
		public static void setNoOfLaps(int level)
		{
			switch (level)
			{
				case 1:
					NoOfLaps[(level - 1)] = 1;
					break;
				case 2:
					NoOfLaps[(level - 1)] = 2;
					break;
				case 3:
					NoOfLaps[(level - 1)] = 3;
					break;
				case 4:
					NoOfLaps[(level - 1)] = 4;
					break;
				case 5:
					NoOfLaps[(level - 1)] = 5;
					break;
				case 6:
					NoOfLaps[(level - 1)] = 2;
					break;
				case 7:
					NoOfLaps[(level - 1)] = 3;
					break;
				case 8:
					NoOfLaps[(level - 1)] = 4;
					break;
				case 9:
					NoOfLaps[(level - 1)] = 1;
					break;
				case 10:
					NoOfLaps[(level - 1)] = 5;
					break;
			}
		}

	}
}
