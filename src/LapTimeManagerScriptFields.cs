using UnityEngine;
using System.Collections.Generic;

// The fields of LapTimeManagerScript. Those that the race scene sets in Unity's inspector come
// first; the rest are set by Awake and read by the race's other scripts.
public partial class LapTimeManagerScript : MonoBehaviour
{
	//Set in the scene
	public GameObject[] ArrayOfPlayerCarGameObjects;
	public List<GameObject> ListOfCarAIGameObjects;
	public List<Texture2D> ListOfPositionTextures;	//1st to 4th
	public List<Texture2D> ListOfLapNumberTextures;	//2 laps: 0 to 1, 3 laps: 2 to 4, 4 laps: 5 to 8
	public GameObject GUITextureHolderRaceTimeDigitsGameObject;
	public GameObject GUITextureHolderFastestLapTimeDigitsGameObject;
	public GameObject GUITextureHolderEliminationTimerDigitsGameObject;

	//Filled at the start of a race; Unity's serializer gives a public list or array as empty
	public List<GameObject> ListOfChosenCarAIGameObjects = new List<GameObject>();
	public CarAIScript[] ArrayOfScriptForChosenCarAIs = new CarAIScript[0];

	public CameraScript ScriptForCamera;
	public TouchInputScript TouchInput;
	public CoinBoostScript CoinBoost;
	public CarScript ScriptForCar;
	public GameObject ChosenCarObject;

	public int RaceMode;
	public int ChosenTrackNumber;
	public int ChosenCarNumber;
	public int SteeringMode;
	public int AccelerationCurrentUpgradeInt;
	public int BoostDurationCurrentUpgradeInt;
	public int HandlingCurrentUpgradeInt;
	public int HighSpeedCurrentUpgradeInt;

	//x, y, z and yaw of the 4 grid slots
	public Vector4[] ArrayOfPosAndRotAtStart;
	public Vector4[] ArrayOfPosAndRotAtStartInTrack0;
	public Vector4[] ArrayOfPosAndRotAtStartInTrack1;
	public Vector4[] ArrayOfPosAndRotAtStartInTrack2;
	public Vector4[] ArrayOfPosAndRotAtStartInTrack3;
	public Vector4[] ArrayOfPosAndRotAtStartInTrack4;

	//Turning amount, front and rear sideways friction stiffness, velocity limiter
	public float[] ArrayOfCarSettingsForTrack0;
	public float[] ArrayOfCarSettingsForTrack1;
	public float[] ArrayOfCarSettingsForTrack2;
	public float[] ArrayOfCarSettingsForTrack3;
	public float[] ArrayOfCarAISettingsForTrack0;
	public float[] ArrayOfCarAISettingsForTrack1;
	public float[] ArrayOfCarAISettingsForTrack2;
	public float[] ArrayOfCarAISettingsForTrack3;

	public int NumberOfLaps;
	public int LastLap;
	public int PositionForCar;
	public int LapNumberForCar;
	public int[] ArrayOfLapNumbersForCarAIs;
	public bool[] ArrayOfCarIsAheadCarAIs;
	public float EliminationMaxTime;
	public float EliminationCurrentTime;

	public bool StartingLightsAreOn;
	public float StartingLightsAreOnDuration;
	public bool Intermediate1IsPassedForPlayer;
	public bool Intermediate2IsPassedForPlayer;
	public bool RaceFinishedForPlayer;
	public int ResultsPosition;
	public float ResultsRaceTime;
	public List<float> ListOfLapTimes;
	public bool LoadResultsSceneCalled;
	public float WaitThisAmountOfSecondsToLoadResultsAfterRaceFinished;
	public float DurationForCornerWarningSign;

	//HUD
	public GameObject GUITextureHolderPositionLabel;
	public GameObject GUITextureHolderLapNumberLabel;
	public GameObject GUITextureHolderRaceTimeLabel;
	public GameObject GUITextureHolderFastestLapTimeLabel;
	public GameObject GUITextureHolderEliminationTimerLabel;
	public Texture2D[] ArrayOfLapNumberTextures;
	public List<GUITexture> ListOfStartingLightNumbers;

	//One GUITexture for each digit 0 to 9 of each place of the race time (R), the fastest lap (F)
	//and the elimination timer (E), and the digit of each place now shown
	public List<GUITexture> ListOfRMinutes, ListOfRTensOfSeconds, ListOfROnesOfSeconds, ListOfROneTenthOfSeconds;
	public List<GUITexture> ListOfFMinutes, ListOfFTensOfSeconds, ListOfFOnesOfSeconds, ListOfFOneTenthOfSeconds;
	public List<GUITexture> ListOfEMinutes, ListOfETensOfSeconds, ListOfEOnesOfSeconds, ListOfEOneTenthOfSeconds;
	public GameObject RPreviousActiveMinutesGameObject, RPreviousActiveTensOfSecondsGameObject, RPreviousActiveOnesOfSecondsGameObject, RPreviousActiveOneTenthOfSecondsGameObject;
	public GameObject FPreviousActiveMinutesGameObject, FPreviousActiveTensOfSecondsGameObject, FPreviousActiveOnesOfSecondsGameObject, FPreviousActiveOneTenthOfSecondsGameObject;
	public GameObject EPreviousActiveMinutesGameObject, EPreviousActiveTensOfSecondsGameObject, EPreviousActiveOnesOfSecondsGameObject, EPreviousActiveOneTenthOfSecondsGameObject;
}
