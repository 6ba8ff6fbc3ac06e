// The host's part, and no more: what Unity does when it loads the race scene. It creates the
// scene's objects, saves the PlayerPrefs given as KEY=VALUE pairs as the menu scene would have,
// calls Awake and prints what the race start set up.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class RaceScene
{
	/// <summary>
	/// Digits names each child as a place plus a digit, "Minutes0" to "OneTenthOfSeconds9", which
	/// are the names FindDigitGUITextures looks up under each holder.
	/// </summary>
	static readonly string[] DigitPlaces = { "Minutes", "TensOfSeconds", "OnesOfSeconds", "OneTenthOfSeconds" };
	/// <summary>
	/// Indexed by RaceMode, in the order of RaceModeType's values 0 to 2.
	/// </summary>
	static readonly string[] Modes = { "Normal", "TimeTrial", "Elimination" };

	// Starts the race scene on a screen of Screen=WIDTHxHEIGHT (800x480 unless given) with the
	// other pairs saved in PlayerPrefs.
	public static LapTimeManagerScript Start(params string[] args)
	{
		// Clears the keys of any earlier Start, as the tests call it again and again, so a key not
		// given here is absent rather than left over.
		PlayerPrefs.DeleteAll();
		int width = 800, height = 480;
		foreach(string arg in args)
		{
			// "A=1=2" splits into three parts and "A" into one, and both are rejected; "A=" gives
			// two parts and then fails in int.Parse with a FormatException.
			string[] pair = arg.Split('=');
			if(pair.Length != 2)
				throw new ArgumentException("expected KEY=VALUE, got " + arg);
			if(pair[0] == "Screen")
			{
				// "Screen=1600x960" gives 1600 by 960; "Screen=1600" leaves one part, so size[1]
				// throws IndexOutOfRangeException, which Main catches along with the other parse
				// errors.
				string[] size = pair[1].Split('x');
				width = int.Parse(size[0]);
				height = int.Parse(size[1]);
			}
			else
				PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
		}
		// The HUD methods size and place everything from Screen.width and Screen.height, so the
		// resolution has to be set before Awake runs.
		Screen.SetResolution(width, height, true);

		// Awake runs only once every object exists, because lookups such as
		// InitializeOtherGUITextures use GameObject.Find, which sees only objects already in the
		// scene.
		LapTimeManagerScript race = Load();
		race.Awake();
		return race;
	}

	// The objects of the race scene, with what its inspector sets on LapTimeManagerScript.
	static LapTimeManagerScript Load()
	{
		// Empties the scene first, so that a name lookup cannot land on a same-named object from
		// an earlier Start.
		SceneManager.LoadScene("Race");
		new GameObject("Main Camera").AddComponent<CameraScript>();
		new GameObject("TouchInput").AddComponent<TouchInputScript>();
		new GameObject("CoinBoost").AddComponent<CoinBoostScript>();
		LapTimeManagerScript race = new GameObject("LapTimeManager").AddComponent<LapTimeManagerScript>();

		race.ArrayOfPlayerCarGameObjects = new GameObject[4];
		race.ListOfCarAIGameObjects = new List<GameObject>();
		// Four of each kind, so ChosenCar can be 0 to 3; the index of a car here is the number the
		// PlayerPrefs refer to.
		for(int car = 0; car < 4; car++)
		{
			race.ArrayOfPlayerCarGameObjects[car] = Car<CarScript>("Car" + car);
			race.ListOfCarAIGameObjects.Add(Car<CarAIScript>("CarAI" + car));
		}
		race.ListOfPositionTextures = Placeholders("Position", "1st", "2nd", "3rd", "4th");
		// The order follows the field's index ranges: two laps use 0 to 1, three laps 2 to 4 and
		// four laps 5 to 8, so "Lap1of3" sits at index 2.
		race.ListOfLapNumberTextures = Placeholders("Lap", "1of2", "2of2", "1of3", "2of3", "3of3", "1of4", "2of4", "3of4", "4of4");

		race.GUITextureHolderRaceTimeDigitsGameObject = Digits("RaceTimeDigits");
		race.GUITextureHolderFastestLapTimeDigitsGameObject = Digits("FastestLapTimeDigits");
		race.GUITextureHolderEliminationTimerDigitsGameObject = Digits("EliminationTimerDigits");
		// Each object gets a texture with its own name, which is what stays shown until the race
		// start gives it another one.
		foreach(string name in new[] { "PositionLabel", "LapNumberLabel", "RaceTimeLabel", "FastestLapTimeLabel",
			"EliminationTimerLabel", "StartingLightNumber3", "StartingLightNumber2", "StartingLightNumber1" })
			HUDTexture(name, name);
		return race;
	}

	// A car of the scene, inactive until the race start activates it.
	static GameObject Car<T>(string name) where T : Component, new()
	{
		GameObject car = new GameObject(name);
		car.AddComponent<T>();
		// GameObject.Find skips inactive objects, so these cars cannot be found by name until
		// something activates them.
		car.SetActive(false);
		return car;
	}

	// A blank placeholder where the scene has art.
	static Texture2D Placeholder(string name)
	{
		// The texture's name is the only thing Main and the tests read from it.
		return new Texture2D(1, 1) { name = name };
	}

	static List<Texture2D> Placeholders(string prefix, params string[] names)
	{
		// For example, prefix "Position" with "1st" gives "Position1st"; the list keeps the order
		// of the arguments.
		return new List<Texture2D>(Array.ConvertAll(names, name => Placeholder(prefix + name)));
	}

	static GameObject HUDTexture(string name, string textureName)
	{
		GameObject hud = new GameObject(name);
		// Its pixelInset starts as an all-zero Rect until the HUD methods size and place it.
		hud.AddComponent<GUITexture>().texture = Placeholder(textureName);
		return hud;
	}

	// A clock's holder, with a child for each digit 0 to 9 of each place.
	static GameObject Digits(string name)
	{
		GameObject holder = new GameObject(name);
		foreach(string place in DigitPlaces)
			for(int digit = 0; digit < 10; digit++)
				HUDTexture(place + digit, "Digit" + digit).transform.SetParent(holder.transform);
		return holder;
	}

	/// <summary>
	/// Returns 2 with a usage line on bad arguments and 0 after printing the race start.
	/// </summary>
	static int Main(string[] args)
	{
		LapTimeManagerScript race;
		try
		{
			race = Start(args);
		}
		catch(Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
		{
			Console.Error.WriteLine(e.Message + "\nusage: Example [Screen=800x480] [RaceMode=0|1|2] [ChosenTrack=0..3] [ChosenCar=0..3] [Steering=0|1] [Car<N>AccelerationUpgrade=N] ...");
			return 2;
		}
		Console.WriteLine("Race: " + Modes[race.RaceMode] + " on track " + race.ChosenTrackNumber + ", " + race.NumberOfLaps + " laps, screen " + Screen.width + "x" + Screen.height + ", time scale " + F(Time.timeScale));
		if(race.RaceMode == RaceModeType.Elimination)
			Console.WriteLine("Elimination countdown: " + F(race.EliminationCurrentTime) + " of " + F(race.EliminationMaxTime) + " s");

		CarScript car = race.ScriptForCar;
		Console.WriteLine("Player: " + race.ChosenCarObject.name + (race.SteeringMode == SteeringModeType.Wheel ? ", wheel" : ", tilt") + " steering, place " + race.PositionForCar + ", lap " + race.LapNumberForCar
			+ ", at " + Place(race.ChosenCarObject) + ", camera follows " + race.ScriptForCamera.target.gameObject.name);
		Console.WriteLine("  turning " + F(car.TurningAmount) + ", stiffness front " + F(car.WheelColliderFLSidewaysFrictionStiffness) + "/" + F(car.WheelColliderFRSidewaysFrictionStiffness)
			+ " rear " + F(car.WheelColliderRLSidewaysFrictionStiffness) + "/" + F(car.WheelColliderRRSidewaysFrictionStiffness) + ", limiter " + F(car.RigidbodyVelocityLimiterDefault)
			+ ", torque " + F(car.MotorTorque) + " (default " + F(car.MotorTorqueDefault) + ", reverse " + F(car.MotorTorqueReverse) + "), boost x" + F(car.BoostMultiplier));
		// ArrayOfLapNumbersForCarAIs is indexed by each AI's IndexValueGivenAtStart, not by its
		// place in this array.
		foreach(CarAIScript ai in race.ArrayOfScriptForChosenCarAIs)
			Console.WriteLine("AI: " + ai.gameObject.name + " index " + ai.IndexValueGivenAtStart + ", grid slot " + ai.PositionForCarAIInGrid + ", lap " + race.ArrayOfLapNumbersForCarAIs[ai.IndexValueGivenAtStart]
				+ ", at " + Place(ai.gameObject) + ", turning " + F(ai.TurningAmount) + ", stiffness front " + F(ai.WheelColliderFLSidewaysFrictionStiffness)
				+ " rear " + F(ai.WheelColliderRLSidewaysFrictionStiffness) + ", limiter " + F(ai.RigidbodyVelocityLimiterDefault) + ", torque " + F(ai.MotorTorque));
		Console.WriteLine("Boost: bar " + F(race.TouchInput.BoostBarAmount) + ", drain " + F(race.TouchInput.HowFastBoostBarDecreaseWhenBoosted) + ", extra boost limit " + F(race.TouchInput.TimeLimitToGiveExtraBoost)
			+ "; coin visible " + F(race.CoinBoost.VisibleDurationTime) + " s, worth " + F(race.CoinBoost.AddValueWhenCoinPicked));

		Console.WriteLine("HUD shown:");
		foreach(GameObject label in new[] { race.GUITextureHolderPositionLabel, race.GUITextureHolderLapNumberLabel, race.GUITextureHolderRaceTimeLabel,
			race.GUITextureHolderFastestLapTimeLabel, race.GUITextureHolderEliminationTimerLabel })
			if(label.activeSelf)
				Console.WriteLine("  " + Shown(label.guiTexture));
		PrintClock(race.GUITextureHolderRaceTimeDigitsGameObject, race.ListOfRMinutes, race.ListOfRTensOfSeconds, race.ListOfROnesOfSeconds, race.ListOfROneTenthOfSeconds);
		PrintClock(race.GUITextureHolderFastestLapTimeDigitsGameObject, race.ListOfFMinutes, race.ListOfFTensOfSeconds, race.ListOfFOnesOfSeconds, race.ListOfFOneTenthOfSeconds);
		PrintClock(race.GUITextureHolderEliminationTimerDigitsGameObject, race.ListOfEMinutes, race.ListOfETensOfSeconds, race.ListOfEOnesOfSeconds, race.ListOfEOneTenthOfSeconds);
		Console.WriteLine("Ad: banner hidden " + AdMobAndroid.bannerHidden + ", interstitial requested " + AdMobAndroid.requestedInterstitialId);
		return 0;
	}

	static void PrintClock(GameObject holder, params List<GUITexture>[] places)
	{
		// An inactive holder hides its whole clock. Within a place, only the active child is
		// printed, which is the digit that place shows.
		if(!holder.activeSelf)
			return;
		foreach(List<GUITexture> place in places)
			foreach(GUITexture digit in place)
				if(digit.gameObject.activeSelf)
					Console.WriteLine("  " + holder.name + "/" + Shown(digit));
	}

	static string Shown(GUITexture hud)
	{
		Rect rect = hud.pixelInset;
		return hud.gameObject.name + ": " + hud.texture.name + " at (" + F(rect.x) + ", " + F(rect.y) + ") size " + F(rect.width) + "x" + F(rect.height);
	}

	static string Place(GameObject car)
	{
		Vector3 position = car.transform.position;
		return "(" + F(position.x) + ", " + F(position.y) + ", " + F(position.z) + ") yaw " + F(car.transform.rotation.eulerAngles.y);
	}

	static string F(float value)
	{
		// Gives up to five decimals, with trailing zeros dropped and a dot as separator on any
		// machine: 45 prints as "45" and 1.12F as "1.12".
		return value.ToString("0.#####", CultureInfo.InvariantCulture);
	}
}
