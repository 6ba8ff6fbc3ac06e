using UnityEngine;
using System.Collections.Generic;

// The methods that Awake calls: the HUD's GUITextures are found, sized and placed here, and the
// grid slots and top speeds of the AI cars shuffled.
public partial class LapTimeManagerScript : MonoBehaviour
{
	//Sizes and margins of the HUD, as fractions of the screen height, so that the HUD keeps its
	//proportions at any resolution. Digits and labels are one row high.
	const float DigitWidth = .05F;
	const float LabelWidth = .2F;
	const float RowHeight = .08F;
	const float Margin = .02F;
	const float StartingLightNumberSize = .25F;

	public void InitializeRaceTimeDigits()
	{
		ListOfRMinutes = FindDigitGUITextures(GUITextureHolderRaceTimeDigitsGameObject, "Minutes");
		ListOfRTensOfSeconds = FindDigitGUITextures(GUITextureHolderRaceTimeDigitsGameObject, "TensOfSeconds");
		ListOfROnesOfSeconds = FindDigitGUITextures(GUITextureHolderRaceTimeDigitsGameObject, "OnesOfSeconds");
		ListOfROneTenthOfSeconds = FindDigitGUITextures(GUITextureHolderRaceTimeDigitsGameObject, "OneTenthOfSeconds");
	}

	public void InitializeFastestLapTimeDigits()
	{
		ListOfFMinutes = FindDigitGUITextures(GUITextureHolderFastestLapTimeDigitsGameObject, "Minutes");
		ListOfFTensOfSeconds = FindDigitGUITextures(GUITextureHolderFastestLapTimeDigitsGameObject, "TensOfSeconds");
		ListOfFOnesOfSeconds = FindDigitGUITextures(GUITextureHolderFastestLapTimeDigitsGameObject, "OnesOfSeconds");
		ListOfFOneTenthOfSeconds = FindDigitGUITextures(GUITextureHolderFastestLapTimeDigitsGameObject, "OneTenthOfSeconds");
	}

	public void InitializeEliminationTimerDigits()
	{
		ListOfEMinutes = FindDigitGUITextures(GUITextureHolderEliminationTimerDigitsGameObject, "Minutes");
		ListOfETensOfSeconds = FindDigitGUITextures(GUITextureHolderEliminationTimerDigitsGameObject, "TensOfSeconds");
		ListOfEOnesOfSeconds = FindDigitGUITextures(GUITextureHolderEliminationTimerDigitsGameObject, "OnesOfSeconds");
		ListOfEOneTenthOfSeconds = FindDigitGUITextures(GUITextureHolderEliminationTimerDigitsGameObject, "OneTenthOfSeconds");
	}

	//The digits 0 to 9 of one place of a clock, children of its holder named like "Minutes0",
	//hidden until the clock shows one of them
	List<GUITexture> FindDigitGUITextures(GameObject holder, string place)
	{
		List<GUITexture> digits = new List<GUITexture>();
		for(int digit = 0; digit < 10; digit++)
		{
			GUITexture digitGUITexture = holder.transform.Find(place + digit).guiTexture;
			digitGUITexture.gameObject.SetActive(false);
			digits.Add(digitGUITexture);
		}
		return digits;
	}

	//The numbers counted down while the starting lights are on: 3, 2 and 1
	public void InitializeListOfStartingLightNumbers()
	{
		ListOfStartingLightNumbers = new List<GUITexture>();
		for(int number = 3; number > 0; number--)
			ListOfStartingLightNumbers.Add(GameObject.Find("StartingLightNumber" + number).guiTexture);
	}

	public void InitializeOtherGUITextures()
	{
		GUITextureHolderPositionLabel = GameObject.Find("PositionLabel");
		GUITextureHolderLapNumberLabel = GameObject.Find("LapNumberLabel");
		GUITextureHolderRaceTimeLabel = GameObject.Find("RaceTimeLabel");
		GUITextureHolderFastestLapTimeLabel = GameObject.Find("FastestLapTimeLabel");
		GUITextureHolderEliminationTimerLabel = GameObject.Find("EliminationTimerLabel");
	}

	//Sizes every HUD texture to the screen. The lap number at the top left and the starting-light
	//numbers in the middle keep one place in every mode and are placed here; the other parts are
	//placed by their own methods once the race mode shows them.
	public void ScaleGUITextures()
	{
		List<GUITexture>[] places = {
			ListOfRMinutes, ListOfRTensOfSeconds, ListOfROnesOfSeconds, ListOfROneTenthOfSeconds,
			ListOfFMinutes, ListOfFTensOfSeconds, ListOfFOnesOfSeconds, ListOfFOneTenthOfSeconds,
			ListOfEMinutes, ListOfETensOfSeconds, ListOfEOnesOfSeconds, ListOfEOneTenthOfSeconds };
		foreach(List<GUITexture> place in places)
			foreach(GUITexture digit in place)
				SetGUITextureSize(digit, DigitWidth, RowHeight);

		GameObject[] labels = { GUITextureHolderPositionLabel, GUITextureHolderLapNumberLabel, GUITextureHolderRaceTimeLabel,
			GUITextureHolderFastestLapTimeLabel, GUITextureHolderEliminationTimerLabel };
		foreach(GameObject label in labels)
			SetGUITextureSize(label.guiTexture, LabelWidth, RowHeight);
		SetGUITexturePosition(GUITextureHolderLapNumberLabel.guiTexture, Margin * Screen.height, Row(1));

		foreach(GUITexture number in ListOfStartingLightNumbers)
		{
			SetGUITextureSize(number, StartingLightNumberSize, StartingLightNumberSize);
			SetGUITexturePosition(number, (Screen.width - number.pixelInset.width) / 2, (Screen.height - number.pixelInset.height) / 2);
		}
	}

	//The race time at the top right of the screen, its label on its left
	public void SetRaceTimeDigitGUITexturesPosition()
	{
		SetDigitGUITexturesPosition(ListOfRMinutes, ListOfRTensOfSeconds, ListOfROnesOfSeconds, ListOfROneTenthOfSeconds, ClockX(), Row(1));
	}

	public void SetRaceTimeLabelPosition()
	{
		SetLabelPositionBeforeDigits(GUITextureHolderRaceTimeLabel, ClockX(), Row(1));
	}

	//The fastest lap under the race time, with its label
	public void SetFastestLapTimeDigitGUITexturesPosition()
	{
		SetDigitGUITexturesPosition(ListOfFMinutes, ListOfFTensOfSeconds, ListOfFOnesOfSeconds, ListOfFOneTenthOfSeconds, ClockX(), Row(2));
		SetLabelPositionBeforeDigits(GUITextureHolderFastestLapTimeLabel, ClockX(), Row(2));
	}

	//The elimination timer at the top middle, with its label
	public void SetEliminationTimerDigitGUITexturesPosition()
	{
		float x = Screen.width / 2.0F - 2 * DigitWidth * Screen.height;
		SetDigitGUITexturesPosition(ListOfEMinutes, ListOfETensOfSeconds, ListOfEOnesOfSeconds, ListOfEOneTenthOfSeconds, x, Row(1));
		SetLabelPositionBeforeDigits(GUITextureHolderEliminationTimerLabel, x, Row(1));
	}

	//The position under the lap number
	public void SetPositionLabelPosition()
	{
		SetGUITexturePosition(GUITextureHolderPositionLabel.guiTexture, Margin * Screen.height, Row(2));
	}

	//The left edge of the race time and the fastest lap: four digits and a margin from the right
	float ClockX()
	{
		return Screen.width - (4 * DigitWidth + Margin) * Screen.height;
	}

	//The bottom of the HUD's first or second row from the top of the screen
	float Row(int row)
	{
		return Screen.height * (1 - row * (RowHeight + Margin));
	}

	//The places of a clock stand side by side in the order minutes, tens, ones, tenths
	void SetDigitGUITexturesPosition(List<GUITexture> minutes, List<GUITexture> tensOfSeconds, List<GUITexture> onesOfSeconds, List<GUITexture> oneTenthOfSeconds, float x, float y)
	{
		List<GUITexture>[] places = { minutes, tensOfSeconds, onesOfSeconds, oneTenthOfSeconds };
		for(int place = 0; place < places.Length; place++)
			foreach(GUITexture digit in places[place])
				SetGUITexturePosition(digit, x + place * DigitWidth * Screen.height, y);
	}

	void SetLabelPositionBeforeDigits(GameObject label, float digitsX, float y)
	{
		SetGUITexturePosition(label.guiTexture, digitsX - LabelWidth * Screen.height, y);
	}

	void SetGUITexturePosition(GUITexture hudGUITexture, float x, float y)
	{
		hudGUITexture.pixelInset = new Rect(x, y, hudGUITexture.pixelInset.width, hudGUITexture.pixelInset.height);
	}

	//The width and height are fractions of the screen height
	void SetGUITextureSize(GUITexture hudGUITexture, float width, float height)
	{
		hudGUITexture.pixelInset = new Rect(hudGUITexture.pixelInset.x, hudGUITexture.pixelInset.y, width * Screen.height, height * Screen.height);
	}

	//Shuffles the whole array in place, keeping every element (Fisher-Yates)
	public void RandomizeBuiltinIntArray(int[] array)
	{
		RandomizeBuiltinArray(array);
	}

	public void RandomizeBuiltinFloatArray(float[] array)
	{
		RandomizeBuiltinArray(array);
	}

	void RandomizeBuiltinArray<T>(T[] array)
	{
		for(int i = array.Length - 1; i > 0; i--)
		{
			int j = Random.Range(0, i + 1);
			T element = array[i];
			array[i] = array[j];
			array[j] = element;
		}
	}
}
