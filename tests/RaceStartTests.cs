/*
 * Starts the race scene through RaceScene.Start with different KEY=VALUE pairs and checks what the
 * race start leaves behind: mode, laps, car placement, the AI grid, tuning, boost values and the
 * HUD layout. Each Start clears PlayerPrefs and the scene and sets Screen again, so one test's
 * state does not leak into the next.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Each test starts the race scene as the example does and reads what Awake set up. The engine's
// state (PlayerPrefs, Screen, the scene) is shared, so the tests of this one class run in turn.
public class RaceStartTests
{
	static string ShownDigit(List<GUITexture> place)
	{
		// Single throws unless exactly one digit of the place is active, so it checks both that
		// one is shown and that no other is. It returns that digit's texture name, such as
		// "Digit4".
		return place.Single(digit => digit.gameObject.activeSelf).texture.name;
	}

	/// <summary>
	/// Grid slots are compared after sorting, because only their set is fixed: they must be 0, 1
	/// and 2 in some order. Each AI's z must equal component [2] of its slot's Vector4.
	/// </summary>
	static void AssertAICarsOnTheGrid(LapTimeManagerScript race, int chosenCar)
	{
		CarAIScript[] ais = race.ArrayOfScriptForChosenCarAIs;
		Assert.Equal(new[] { 0, 1, 2 }, ais.Select(ai => ai.IndexValueGivenAtStart));
		Assert.Equal(new[] { 0, 1, 2 }, ais.Select(ai => ai.PositionForCarAIInGrid).OrderBy(slot => slot));
		Assert.All(ais, ai => Assert.Equal(race.ArrayOfPosAndRotAtStart[ai.PositionForCarAIInGrid][2], ai.transform.position.z));
		// Maps each active AI object to its index and each inactive one to -1, then drops the -1s;
		// for chosen car 3 this must give 0, 1, 2.
		Assert.Equal(Enumerable.Range(0, 4).Where(car => car != chosenCar), race.ListOfCarAIGameObjects.Select((car, i) => car.activeSelf ? i : -1).Where(i => i >= 0));
		Assert.Equal(new[] { 1, 1, 1 }, race.ArrayOfLapNumbersForCarAIs);
	}

	[Fact]
	public void NormalRaceFromDefaults()
	{
		// Setting 0 first makes the check below prove that the start resets the time scale to 1,
		// rather than leaving it unchanged.
		Time.timeScale = 0;
		// With no pairs every key is absent, so this tests the defaults: Normal, track 0, car 0,
		// tilt steering and 3 laps.
		LapTimeManagerScript race = RaceScene.Start();

		Assert.Equal(1, Time.timeScale);
		Assert.Equal((RaceModeType.Normal, 0, 0, SteeringModeType.Tilt, 3), (race.RaceMode, race.ChosenTrackNumber, race.ChosenCarNumber, race.SteeringMode, race.NumberOfLaps));
		GameObject player = race.ArrayOfPlayerCarGameObjects[0];
		Assert.True(player.activeSelf);
		Assert.Equal((329F, 4F, 152F, 263F), (player.transform.position.x, player.transform.position.y, player.transform.position.z, player.transform.rotation.eulerAngles.y));
		Assert.Same(player.transform, race.ScriptForCamera.target);
		AssertAICarsOnTheGrid(race, 0);
		// The limiters are rounded and sorted because which AI gets which one is random. The three
		// values must still be 5275, 5290 and 5305.
		Assert.Equal(new[] { 5275.0, 5290.0, 5305.0 }, race.ArrayOfScriptForChosenCarAIs.Select(ai => System.Math.Round(ai.RigidbodyVelocityLimiterDefault)).OrderBy(limit => limit));
		Assert.Equal("Lap1of3", race.GUITextureHolderLapNumberLabel.guiTexture.texture.name);
		Assert.True(AdMobAndroid.bannerHidden);
		Assert.Equal(MainScript.IdInterstitial, AdMobAndroid.requestedInterstitialId);
	}

	[Fact]
	public void TimeTrialIsASoloRunFromSlotZero()
	{
		// Time trial with car 1: 2 laps, first place, and no AI car active or listed.
		LapTimeManagerScript race = RaceScene.Start("RaceMode=1", "ChosenTrack=2", "ChosenCar=1");

		Assert.Equal((2, 1), (race.NumberOfLaps, race.PositionForCar));
		Assert.Equal((310F, 90F), (race.ArrayOfPlayerCarGameObjects[1].transform.position.x, race.ArrayOfPlayerCarGameObjects[1].transform.rotation.eulerAngles.y));
		Assert.Empty(race.ArrayOfScriptForChosenCarAIs);
		Assert.DoesNotContain(race.ListOfCarAIGameObjects, car => car.activeSelf);
		Assert.False(race.GUITextureHolderPositionLabel.activeSelf);
		Assert.Equal("Lap1of2", race.GUITextureHolderLapNumberLabel.guiTexture.texture.name);
	}

	[Fact]
	public void EliminationCountsDownFromFortyFiveOverFourLaps()
	{
		LapTimeManagerScript race = RaceScene.Start("RaceMode=2", "ChosenTrack=1", "ChosenCar=3");

		// 45 seconds is 0 minutes and 45.0 seconds, so the places below must show 0, 4, 5 and 0.
		Assert.Equal((4, 45F, 45F), (race.NumberOfLaps, race.EliminationMaxTime, race.EliminationCurrentTime));
		AssertAICarsOnTheGrid(race, 3);
		Assert.All(race.ArrayOfScriptForChosenCarAIs, ai => Assert.Equal(.011, ai.WheelColliderFLSidewaysFrictionStiffness, 5));
		Assert.Equal("Lap1of4", race.GUITextureHolderLapNumberLabel.guiTexture.texture.name);
		Assert.Equal(new[] { "Digit0", "Digit4", "Digit5", "Digit0" },
			new[] { race.ListOfEMinutes, race.ListOfETensOfSeconds, race.ListOfEOnesOfSeconds, race.ListOfEOneTenthOfSeconds }.Select(ShownDigit));
		Assert.False(race.GUITextureHolderFastestLapTimeDigitsGameObject.activeSelf);
	}

	[Fact]
	public void UpgradesAndWheelSteeringTuneTheChosenCar()
	{
		// The Car1 key belongs to another car, so only the Car2 keys may change chosen car 2's
		// values.
		LapTimeManagerScript race = RaceScene.Start("ChosenCar=2", "Steering=1", "Car2HandlingUpgrade=3", "Car2HighSpeedUpgrade=4", "Car2AccelerationUpgrade=4", "Car1HandlingUpgrade=9");
		CarScript car = race.ScriptForCar;

		Assert.Same(race.ArrayOfPlayerCarGameObjects[2].GetComponent<CarScript>(), car);
		Assert.Equal(26.25, car.TurningAmount, 4);
		Assert.Equal(.013, car.WheelColliderFLSidewaysFrictionStiffness, 5);
		Assert.Equal(.013, car.WheelColliderFRSidewaysFrictionStiffness, 5);
		Assert.Equal(.036, car.WheelColliderRLSidewaysFrictionStiffness, 5);
		Assert.Equal(.036, car.WheelColliderRRSidewaysFrictionStiffness, 5);
		Assert.Equal((5200F, 71F, 71F, 71F), (car.RigidbodyVelocityLimiterDefault, car.MotorTorqueDefault, car.MotorTorque, car.MotorTorqueReverse));
		Assert.All(race.ArrayOfScriptForChosenCarAIs, ai => Assert.Equal((35F, 71F), (ai.TurningAmount, ai.MotorTorque)));
		Assert.All(race.ArrayOfScriptForChosenCarAIs, ai => Assert.Equal(.017, ai.WheelColliderRLSidewaysFrictionStiffness, 5));
	}

	[Fact]
	public void BoostAndCoinValuesFollowTheBoostDurationUpgrade()
	{
		LapTimeManagerScript race = RaceScene.Start("ChosenTrack=3", "ChosenCar=1", "Car1BoostDurationUpgrade=5");

		Assert.Equal(1 / 6.0, race.TouchInput.BoostBarAmount, 5);
		Assert.Equal(.0015, race.TouchInput.HowFastBoostBarDecreaseWhenBoosted, 6);
		Assert.Equal((40F, 45F, 1.12F), (race.TouchInput.TimeLimitToGiveExtraBoost, race.CoinBoost.VisibleDurationTime, race.ScriptForCar.BoostMultiplier));
		Assert.Equal(1 / 6.0, race.CoinBoost.AddValueWhenCoinPicked, 5);
	}

	[Fact]
	public void HudShowsZeroClocksAndPositionScaledToTheScreen()
	{
		// Returns the four labels' rects first, then the shown digit of each of the eight clock
		// places, race time before fastest lap, so indexes 4 to 7 are the race time's minutes to
		// tenths.
		Rect[] RectsOnScreen(string screen)
		{
			LapTimeManagerScript race = RaceScene.Start(screen);
			List<GUITexture>[] raceTime = { race.ListOfRMinutes, race.ListOfRTensOfSeconds, race.ListOfROnesOfSeconds, race.ListOfROneTenthOfSeconds };
			List<GUITexture>[] fastest = { race.ListOfFMinutes, race.ListOfFTensOfSeconds, race.ListOfFOnesOfSeconds, race.ListOfFOneTenthOfSeconds };
			Assert.All(raceTime.Concat(fastest), place => Assert.Equal("Digit0", ShownDigit(place)));
			Assert.Equal("Position4th", race.GUITextureHolderPositionLabel.guiTexture.texture.name);
			Assert.False(race.GUITextureHolderEliminationTimerLabel.activeSelf);
			GameObject[] labels = { race.GUITextureHolderPositionLabel, race.GUITextureHolderLapNumberLabel, race.GUITextureHolderRaceTimeLabel, race.GUITextureHolderFastestLapTimeLabel };
			Assert.All(labels, label => Assert.True(label.activeSelf));
			return labels.Select(label => label.guiTexture.pixelInset)
				.Concat(raceTime.Concat(fastest).Select(place => place.Single(digit => digit.gameObject.activeSelf).pixelInset)).ToArray();
		}

		Rect[] small = RectsOnScreen("Screen=800x480");
		Rect lastRaceTimeDigit = small[7];
		// At 800x480, ClockX is 800 - (4 × .05 + .02) × 480 = 694.4. The tenths digit starts 3 ×
		// 24 further, at 766.4, and is 24 wide, so it ends at 790.4 = 800 - 9.6.
		Assert.Equal(800 - .02F * 480, lastRaceTimeDigit.x + lastRaceTimeDigit.width, 3);
		// Row(1) = 480 × (1 - .1) = 432, and a row is .08 × 480 = 38.4 high, so the digit's top is
		// at 470.4 = 480 - 9.6.
		Assert.Equal(480 - .02F * 480, lastRaceTimeDigit.y + lastRaceTimeDigit.height, 3);
		// No two of the twelve rects may start at the same point.
		Assert.Equal(small.Length, small.Select(rect => (rect.x, rect.y)).Distinct().Count());
		// Every size and position is a multiple of the screen's width or height, so doubling both
		// must double every rect exactly.
		Assert.Equal(small.Select(rect => new Rect(2 * rect.x, 2 * rect.y, 2 * rect.width, 2 * rect.height)), RectsOnScreen("Screen=1600x960"));
	}
}
