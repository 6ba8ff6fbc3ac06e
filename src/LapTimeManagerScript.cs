using UnityEngine;
using System.Collections.Generic;

public partial class LapTimeManagerScript : MonoBehaviour
{
	public virtual void  Awake() {
		AdMobAndroid.hideBanner(true); //this is placed here because i want to
		AdMobAndroid.requestInterstital(MainScript.IdInterstitial); //display the interstitial ad after a race, and this is the only suitable point
		
		// The digit and texture lists are built here, before the mode branches below activate
		// entries from them.
		InitializeRaceTimeDigits();
		InitializeFastestLapTimeDigits();
		InitializeEliminationTimerDigits();
		InitializeListOfStartingLightNumbers();
		InitializeOtherGUITextures();
		
		// These lookups need objects with these exact names in the scene. A missing object makes
		// the following GetComponent call throw.
		ScriptForCamera = GameObject.Find("Main Camera").GetComponent<CameraScript>();
		TouchInput = GameObject.Find("TouchInput").GetComponent<TouchInputScript>();
		CoinBoost = GameObject.Find("CoinBoost").GetComponent<CoinBoostScript>();
		
		ScaleGUITextures();	
		
		// The race begins with the lights on and no intermediate checkpoints passed.
		StartingLightsAreOn = true;
		Intermediate1IsPassedForPlayer = false;
		Intermediate2IsPassedForPlayer = false;
		
		// The results default to last place and a time of zero until the race sets them.
		ResultsPosition = 4;
		ResultsRaceTime = 0;
		
		ListOfLapTimes = new List<float>();
		LoadResultsSceneCalled = false;
		// Time.timeScale carries over between scenes in Unity. Setting it to 1 here means the race
		// always starts at normal speed.
		Time.timeScale = 1;
		WaitThisAmountOfSecondsToLoadResultsAfterRaceFinished = 4;
		DurationForCornerWarningSign = 3;
		// The starting lights stay on for 4.5 seconds.
		StartingLightsAreOnDuration = 4.5F;
		RaceFinishedForPlayer = false;
		
		// The mode, track and car come from PlayerPrefs that an earlier scene sets. The defaults
		// give a Normal race on track 0 with car 0 when nothing has been saved.
		RaceMode = PlayerPrefs.GetInt("RaceMode",RaceModeType.Normal);
		ChosenTrackNumber = PlayerPrefs.GetInt("ChosenTrack",0);
		ChosenCarNumber = PlayerPrefs.GetInt("ChosenCar",0);
		
		// Upgrade levels are stored per car under keys like "Car2AccelerationUpgrade". A car with
		// no saved upgrades reads 0.
		AccelerationCurrentUpgradeInt = 
		PlayerPrefs.GetInt("Car" + ChosenCarNumber.ToString() + "AccelerationUpgrade",0);
		BoostDurationCurrentUpgradeInt = 
		PlayerPrefs.GetInt("Car" + ChosenCarNumber.ToString() + "BoostDurationUpgrade",0);
		HandlingCurrentUpgradeInt = 
		PlayerPrefs.GetInt("Car" + ChosenCarNumber.ToString() + "HandlingUpgrade",0);
		HighSpeedCurrentUpgradeInt = 
		PlayerPrefs.GetInt("Car" + ChosenCarNumber.ToString() + "HighSpeedUpgrade",0);

		float yCoord = 4.0F;
			
		ArrayOfPosAndRotAtStartInTrack0 = new Vector4[4];
		// Each Vector4 holds x, y, z and the yaw in degrees. All four slots on a track share one
		// height and one heading.
		ArrayOfPosAndRotAtStartInTrack0[0] = new Vector4(318,yCoord,141,263.0F);	
		ArrayOfPosAndRotAtStartInTrack0[1] = new Vector4(321,yCoord,151,263.0F);	
		ArrayOfPosAndRotAtStartInTrack0[2] = new Vector4(326,yCoord,143,263.0F);	
		ArrayOfPosAndRotAtStartInTrack0[3] = new Vector4(329,yCoord,152,263.0F);	
		
		yCoord = 1.5F;
	
		ArrayOfPosAndRotAtStartInTrack1 = new Vector4[4];
		ArrayOfPosAndRotAtStartInTrack1[0] = new Vector4(405,yCoord,161,10.0F);	
		ArrayOfPosAndRotAtStartInTrack1[1] = new Vector4(413,yCoord,155,10.0F);	
		ArrayOfPosAndRotAtStartInTrack1[2] = new Vector4(404,yCoord,154,10.0F);	
		ArrayOfPosAndRotAtStartInTrack1[3] = new Vector4(412,yCoord,146,10.0F);		

		yCoord = 3.0F;
		
		ArrayOfPosAndRotAtStartInTrack2 = new Vector4[4];
		ArrayOfPosAndRotAtStartInTrack2[0] = new Vector4(310,yCoord,156,90.0F);	
		ArrayOfPosAndRotAtStartInTrack2[1] = new Vector4(305,yCoord,147,90.0F);
		ArrayOfPosAndRotAtStartInTrack2[2] = new Vector4(300,yCoord,156,90.0F);	
		ArrayOfPosAndRotAtStartInTrack2[3] = new Vector4(295,yCoord,147,90.0F);	
	
		yCoord = 3.0F;
			
		ArrayOfPosAndRotAtStartInTrack3 = new Vector4[4];
		ArrayOfPosAndRotAtStartInTrack3[0] = new Vector4(220,yCoord,383,351.0F);	
		ArrayOfPosAndRotAtStartInTrack3[1] = new Vector4(229,yCoord,381,351.0F);	
		ArrayOfPosAndRotAtStartInTrack3[2] = new Vector4(221,yCoord,375,351.0F);	
		ArrayOfPosAndRotAtStartInTrack3[3] = new Vector4(230,yCoord,372,351.0F);	
		
		// Only tracks 0 to 4 select a grid. Any other value leaves ArrayOfPosAndRotAtStart
		// unassigned, and the grid lookups below then fail.
		if(ChosenTrackNumber == 0)
			ArrayOfPosAndRotAtStart = ArrayOfPosAndRotAtStartInTrack0;
		else if(ChosenTrackNumber == 1)
			ArrayOfPosAndRotAtStart = ArrayOfPosAndRotAtStartInTrack1;
		else if(ChosenTrackNumber == 2)
			ArrayOfPosAndRotAtStart = ArrayOfPosAndRotAtStartInTrack2;
		else if(ChosenTrackNumber == 3)
			ArrayOfPosAndRotAtStart = ArrayOfPosAndRotAtStartInTrack3;
		else if(ChosenTrackNumber == 4)
			ArrayOfPosAndRotAtStart = ArrayOfPosAndRotAtStartInTrack4;
	
		// ChosenCarNumber indexes both the player car list and the AI list, so both lists must use
		// the same car order.
		ChosenCarObject = ArrayOfPlayerCarGameObjects[ChosenCarNumber];
	
		SteeringMode = PlayerPrefs.GetInt("Steering",SteeringModeType.Tilt);
	
		//For Track0
		ArrayOfCarSettingsForTrack0 = new float[4];
		ArrayOfCarSettingsForTrack0[0] = 35.0F;	//Turning amount
		// Each handling upgrade adds .001 to both front and rear sideways stiffness. For example,
		// upgrade 3 gives .013 front and .020 rear on this track.
		ArrayOfCarSettingsForTrack0[1] = .01F + HandlingCurrentUpgradeInt * .001F;	//WheelCollider (Front) Sideways Friction Stiffness
		ArrayOfCarSettingsForTrack0[2] = .017F + HandlingCurrentUpgradeInt * .001F;	//WheelCollider (Rear) Sideways Friction Stiffness
		// Each high-speed upgrade adds 50 to the limiter. For example, upgrade 4 gives 5000 + 200
		// = 5200.
		ArrayOfCarSettingsForTrack0[3] = 5000.0F + HighSpeedCurrentUpgradeInt * 50.0F;	//Rigidbody Velocity Limiter
		// Wheel steering softens the turn rate and grips the rear harder. On this track the turn
		// amount becomes 35 * .75 = 26.25, and with upgrade 3 the rear stiffness becomes .020 *
		// 1.8 = .036. The other tracks use .80 for the turn amount instead of .75.
		if(SteeringMode == SteeringModeType.Wheel)
		{
			ArrayOfCarSettingsForTrack0[0] = ArrayOfCarSettingsForTrack0[0] * .75F;	//Turning amount
			ArrayOfCarSettingsForTrack0[2] = ArrayOfCarSettingsForTrack0[2] * 1.80F;	//WheelCollider (Rear) Sideways Friction Stiffness
		}
			
		//For Track0
		ArrayOfCarAISettingsForTrack0 = new float[4];
		// The AI values carry no upgrades and no steering-mode changes. They only reuse the
		// track's base numbers, except track 1, where the AI front and rear stiffness are higher
		// than the player's base.
		ArrayOfCarAISettingsForTrack0[0] = 35.0F;	//Turning amount
		ArrayOfCarAISettingsForTrack0[1] = .01F;	//WheelCollider (Front) Sideways Friction Stiffness
		ArrayOfCarAISettingsForTrack0[2] = .017F;	//WheelCollider (Rear) Sideways Friction Stiffness
		ArrayOfCarAISettingsForTrack0[3] = 5000.0F;	//Rigidbody Velocity Limiter

		//For Track1
		ArrayOfCarSettingsForTrack1 = new float[4];
		ArrayOfCarSettingsForTrack1[0] = 38.0F;	//Turning amount
		ArrayOfCarSettingsForTrack1[1] = .009F + HandlingCurrentUpgradeInt * .001F;	//WheelCollider (Front) Sideways Friction Stiffness
		ArrayOfCarSettingsForTrack1[2] = .014F + HandlingCurrentUpgradeInt * .001F;	//WheelCollider (Rear) Sideways Friction Stiffness
		ArrayOfCarSettingsForTrack1[3] = 5500.0F + HighSpeedCurrentUpgradeInt * 50.0F;	//Rigidbody Velocity Limiter
		if(SteeringMode == SteeringModeType.Wheel)
		{
			ArrayOfCarSettingsForTrack1[0] = ArrayOfCarSettingsForTrack1[0] * .80F;	//Turning amount
			ArrayOfCarSettingsForTrack1[2] = ArrayOfCarSettingsForTrack1[2] * 1.80F;	//WheelCollider (Rear) Sideways Friction Stiffness
		}
			
		//For Track1
		ArrayOfCarAISettingsForTrack1 = new float[4];
		ArrayOfCarAISettingsForTrack1[0] = 38.0F;	//Turning amount
		ArrayOfCarAISettingsForTrack1[1] = .011F;	//WheelCollider (Front) Sideways Friction Stiffness
		ArrayOfCarAISettingsForTrack1[2] = .017F;	//WheelCollider (Rear) Sideways Friction Stiffness
		ArrayOfCarAISettingsForTrack1[3] = 5500.0F;	//Rigidbody Velocity Limiter
		
		//For Track2
		ArrayOfCarSettingsForTrack2 = new float[4];
		ArrayOfCarSettingsForTrack2[0] = 35.0F;	//Turning amount
		ArrayOfCarSettingsForTrack2[1] = .01F + HandlingCurrentUpgradeInt * .001F;	//WheelCollider (Front) Sideways Friction Stiffness
		ArrayOfCarSettingsForTrack2[2] = .017F + HandlingCurrentUpgradeInt * .001F;	//WheelCollider (Rear) Sideways Friction Stiffness
		ArrayOfCarSettingsForTrack2[3] = 5000.0F + HighSpeedCurrentUpgradeInt * 50.0F;	//Rigidbody Velocity Limiter
		if(SteeringMode == SteeringModeType.Wheel)
		{
			ArrayOfCarSettingsForTrack2[0] = ArrayOfCarSettingsForTrack2[0] * .80F;	//Turning amount
			ArrayOfCarSettingsForTrack2[2] = ArrayOfCarSettingsForTrack2[2] * 1.80F;	//WheelCollider (Rear) Sideways Friction Stiffness
		}
			
		//For Track2
		ArrayOfCarAISettingsForTrack2 = new float[4];
		ArrayOfCarAISettingsForTrack2[0] = 35.0F;	//Turning amount
		ArrayOfCarAISettingsForTrack2[1] = .01F;	//WheelCollider (Front) Sideways Friction Stiffness
		ArrayOfCarAISettingsForTrack2[2] = .017F;	//WheelCollider (Rear) Sideways Friction Stiffness
		ArrayOfCarAISettingsForTrack2[3] = 5000.0F;	//Rigidbody Velocity Limiter
		
		//For Track3
		ArrayOfCarSettingsForTrack3 = new float[4];
		ArrayOfCarSettingsForTrack3[0] = 35.0F;	//Turning amount
		ArrayOfCarSettingsForTrack3[1] = .012F + HandlingCurrentUpgradeInt * .001F;	//WheelCollider (Front) Sideways Friction Stiffness
		ArrayOfCarSettingsForTrack3[2] = .020F + HandlingCurrentUpgradeInt * .001F;	//WheelCollider (Rear) Sideways Friction Stiffness
		ArrayOfCarSettingsForTrack3[3] = 8000.0F + HighSpeedCurrentUpgradeInt * 50.0F;	//Rigidbody Velocity Limiter
		if(SteeringMode == SteeringModeType.Wheel)
		{
			ArrayOfCarSettingsForTrack3[0] = ArrayOfCarSettingsForTrack3[0] * .80F;	//Turning amount
			ArrayOfCarSettingsForTrack3[2] = ArrayOfCarSettingsForTrack3[2] * 1.80F;	//WheelCollider (Rear) Sideways Friction Stiffness
		}
				
		//For Track3
		ArrayOfCarAISettingsForTrack3 = new float[4];
		ArrayOfCarAISettingsForTrack3[0] = 35.0F;	//Turning amount
		ArrayOfCarAISettingsForTrack3[1] = .012F;	//WheelCollider (Front) Sideways Friction Stiffness
		ArrayOfCarAISettingsForTrack3[2] = .020F;	//WheelCollider (Rear) Sideways Friction Stiffness
		ArrayOfCarAISettingsForTrack3[3] = 8000.0F;	//Rigidbody Velocity Limiter
			
		if(RaceMode == RaceModeType.Normal)
		{
			// The player starts last, at grid slot 3 (PositionForCar - 1). The position label
			// shows the 4th-place texture.
			PositionForCar = 4;
			// The lap count depends on the track. Track 0 runs 3 laps and tracks 1 to 3 run 2.
			if(ChosenTrackNumber == 0)
				NumberOfLaps = 3;
			else if(ChosenTrackNumber == 1)
				NumberOfLaps = 2;
			else if(ChosenTrackNumber == 2)
				NumberOfLaps = 2;
			else if(ChosenTrackNumber == 3)
				NumberOfLaps = 2;
		
			GUITextureHolderFastestLapTimeLabel.gameObject.SetActive(true);
			GUITextureHolderFastestLapTimeDigitsGameObject.gameObject.SetActive(true);
			SetFastestLapTimeDigitGUITexturesPosition();
			
			ListOfFMinutes[0].gameObject.SetActive(true);
			ListOfFTensOfSeconds[0].gameObject.SetActive(true);
			
			ListOfFOnesOfSeconds[0].gameObject.SetActive(true);
			
			ListOfFOneTenthOfSeconds[0].gameObject.SetActive(true);
			
			FPreviousActiveMinutesGameObject = ListOfFMinutes[0].gameObject;
			FPreviousActiveTensOfSecondsGameObject = ListOfFTensOfSeconds[0].gameObject;
			FPreviousActiveOnesOfSecondsGameObject = ListOfFOnesOfSeconds[0].gameObject;
			FPreviousActiveOneTenthOfSecondsGameObject = ListOfFOneTenthOfSeconds[0].gameObject;
		
			GUITextureHolderEliminationTimerDigitsGameObject.gameObject.SetActive(false);
			GUITextureHolderEliminationTimerLabel.gameObject.SetActive(false);
		
			GUITextureHolderPositionLabel.gameObject.SetActive(true);
			// ListOfPositionTextures is indexed by position minus one, so position 4 reads entry
			// 3.
			GUITextureHolderPositionLabel.guiTexture.texture = ListOfPositionTextures[PositionForCar - 1];
			SetPositionLabelPosition();

			GUITextureHolderLapNumberLabel.gameObject.SetActive(true);
		
			GUITextureHolderRaceTimeDigitsGameObject.gameObject.SetActive(true);
			GUITextureHolderRaceTimeLabel.gameObject.SetActive(true);
			SetRaceTimeDigitGUITexturesPosition();
			SetRaceTimeLabelPosition();

			ListOfRMinutes[0].gameObject.SetActive(true);
			ListOfRTensOfSeconds[0].gameObject.SetActive(true);
			
			ListOfROnesOfSeconds[0].gameObject.SetActive(true);
			
			ListOfROneTenthOfSeconds[0].gameObject.SetActive(true);
			
			RPreviousActiveMinutesGameObject = ListOfFMinutes[0].gameObject;
			RPreviousActiveTensOfSecondsGameObject = ListOfFTensOfSeconds[0].gameObject;
			RPreviousActiveOnesOfSecondsGameObject = ListOfFOnesOfSeconds[0].gameObject;
			RPreviousActiveOneTenthOfSecondsGameObject = ListOfFOneTenthOfSeconds[0].gameObject;

			int index = PositionForCar - 1;
			float playerX;
			float playerY;
			float playerZ;
			float playerYRotation;
			
    		playerX = ArrayOfPosAndRotAtStart[index][0];
    		playerY = ArrayOfPosAndRotAtStart[index][1];
    		playerZ = ArrayOfPosAndRotAtStart[index][2];
    		playerYRotation = ArrayOfPosAndRotAtStart[index][3];
			
			ChosenCarObject.transform.position = new Vector3(playerX,playerY,playerZ);
			ChosenCarObject.transform.rotation = Quaternion.Euler(0,playerYRotation,0); //You need 3 parameters. This is how you create the quaternion variables in a single line using only 2 parameters
			ChosenCarObject.SetActive(true); //game will freeze if you deactivate the object before changing its position
			
			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = ChosenCarObject.GetComponent<CarScript>();

			//Start of storing carAI gameobjects to a list
			int listIndex = 0;
			// This skips the AI object whose index matches the chosen car, so the player's model
			// never races against its own AI twin. For exactly 3 AI cars to result,
			// ListOfCarAIGameObjects needs 4 entries and ChosenCarNumber must be one of their
			// indexes. A fourth entry would overflow the 3-slot arrays below.
			for(int i = 0;i < ListOfCarAIGameObjects.Count;i++) {
				if(i != ChosenCarNumber)
				{
					ListOfChosenCarAIGameObjects.Add(ListOfCarAIGameObjects[i]);
					// Each AI car is activated as soon as it is listed, before its script is read
					// or its transform is moved.
					ListOfChosenCarAIGameObjects[listIndex].SetActive(true); //needed to activate gameobjects here to store their transform.forward.x/z values properly for every frame
					listIndex++;
				}
			}
			
			// The size is fixed at 3. It must match the number of entries the loop above adds to
			// ListOfChosenCarAIGameObjects.
			ArrayOfScriptForChosenCarAIs = new CarAIScript[3]; //3 because there are 3 carAI gameobjects chosen for the track
			
			//Activate 3 carAIs based on chosen Track Number and their not being chosenCar 
			int scriptIndex = 0;
			foreach(GameObject obj in ListOfChosenCarAIGameObjects)
			{
				ArrayOfScriptForChosenCarAIs[scriptIndex] = obj.GetComponent<CarAIScript>();
				// IndexValueGivenAtStart links each AI script to its slot in the per-AI arrays set
				// up at the end of this branch, such as the lap numbers and ahead flags.
				ArrayOfScriptForChosenCarAIs[scriptIndex].IndexValueGivenAtStart = scriptIndex;
				scriptIndex++;
			}

			int[] indexes = new int[3];//3 because there are 3 cars, excluding the player car
			int indexIndex = 0; //indexIndex because its goal is to find indexes-"index" values //just like transform putting games

			// The grid has exactly 4 slots, one per row of ArrayOfPosAndRotAtStart. This collects
			// every slot except the player's, which fills exactly 3 entries.
			for(int j = 0;j < 4;j++) //4 because there are 4 cars, including the player car in total
			{
				if(j != index) //index = player car's index position. see the beginning with "int index"
				{
					indexes[indexIndex] = j; //remember only player car's gameobject index values are placed inside these. This is why we need to find the ones left
					indexIndex++;
				}
			}
			
			// After the shuffle, each AI car gets a random grid slot out of the three the player
			// does not use. In Normal mode the player sits at slot 3, so the AI cars share slots
			// 0, 1 and 2 in random order.
			RandomizeBuiltinIntArray(indexes); //input --- 0 or 1 or 2 or 3
			
			for(int i3 = 0;i3 < ListOfChosenCarAIGameObjects.Count;i3++) //or use ArrayOfScriptForChosenCarAIs.Length
			{
				playerX = ArrayOfPosAndRotAtStart[indexes[i3]][0];
				playerY = ArrayOfPosAndRotAtStart[indexes[i3]][1];
				playerZ = ArrayOfPosAndRotAtStart[indexes[i3]][2];
				playerYRotation = ArrayOfPosAndRotAtStart[indexes[i3]][3];
				
				// The AI cars are moved after activation, while the player car is moved before it
				// (see the comment near the player's SetActive call).
				ListOfChosenCarAIGameObjects[i3].transform.position = new Vector3(playerX,playerY,playerZ);
				ListOfChosenCarAIGameObjects[i3].transform.rotation = Quaternion.Euler(0,playerYRotation,0);
				
				// The grid slot is stored separately from the script index because the shuffle
				// makes the two differ.
				ArrayOfScriptForChosenCarAIs[i3].PositionForCarAIInGrid = indexes[i3];
			}
			
			float[] randTopSpeedMultipliers = new float[3];	
			
			//different top speeds for 3 different carAIs
			if(ChosenTrackNumber == 0)
			{
				//track 0 is the highway and with this MaxSpeed value carAIs can be winner
				randTopSpeedMultipliers[0] = 1.055F;
				randTopSpeedMultipliers[1] = 1.058F;
				randTopSpeedMultipliers[2] = 1.061F;
			} 
			else if(ChosenTrackNumber == 1)
			{
				randTopSpeedMultipliers[0] = 1.052F;
				randTopSpeedMultipliers[1] = 1.055F;
				randTopSpeedMultipliers[2] = 1.058F;
			} 
			else if(ChosenTrackNumber == 2)
			{
				//track 2 is the highway and with this MaxSpeed value carAIs can be winner
				randTopSpeedMultipliers[0] = 1.058F;
				randTopSpeedMultipliers[1] = 1.061F;
				randTopSpeedMultipliers[2] = 1.064F;
			} 
			else if(ChosenTrackNumber == 3)
			{
				randTopSpeedMultipliers[0] = 1.040F;
				randTopSpeedMultipliers[1] = 1.042F;
				randTopSpeedMultipliers[2] = 1.044F;
			} 
			else if(ChosenTrackNumber == 4)
			{
			}
			
			// The shuffle decides which AI car gets which multiplier. Index i of this array must
			// stay aligned with index i of ArrayOfScriptForChosenCarAIs in the loops below.
			RandomizeBuiltinFloatArray(randTopSpeedMultipliers);//input --- 1.04F or 1.05F or 1.06F
			
			//set the car settings
			if(ChosenTrackNumber == 0)
			{
				//For Track0
				//This value multiplies the ChosenCarObject rotation (to make it turn really fast)	in CarScript
				ScriptForCar.TurningAmount = ArrayOfCarSettingsForTrack0[0];
		
				ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack0[1];
				ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack0[1];
			
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack0[2];
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack0[2];

				//Velocity Limiter value prevents Rigidbody'ness by limiting the Chosen Car's top speed in MovementThings()
				//I use this to add variety in each race. Sometimes you can be 5th instead 4th, or sometimes you can be 1st instead of 4th
				ScriptForCar.RigidbodyVelocityLimiterDefault = ArrayOfCarSettingsForTrack0[3];
				
				for(int i = 0; i < ArrayOfScriptForChosenCarAIs.Length; i++ )
				{
					ArrayOfScriptForChosenCarAIs[i].TurningAmount = ArrayOfCarAISettingsForTrack0[0];
			
					ArrayOfScriptForChosenCarAIs[i].WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack0[1];			
					ArrayOfScriptForChosenCarAIs[i].WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack0[1];

					ArrayOfScriptForChosenCarAIs[i].WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack0[2];
					ArrayOfScriptForChosenCarAIs[i].WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack0[2];

					// Each AI car's limiter is the track base times its shuffled multiplier. On
					// track 0 that gives 5000 * 1.055 = 5275, 5000 * 1.058 = 5290 or 5000 * 1.061
					// = 5305. With no high-speed upgrades, every AI car can outrun the player's
					// 5000. Each high-speed upgrade adds 50 to the player's limit, so about 6
					// upgrades are needed to pass the fastest AI car on this track.
					ArrayOfScriptForChosenCarAIs[i].RigidbodyVelocityLimiterDefault = ArrayOfCarAISettingsForTrack0[3] * randTopSpeedMultipliers[i];
				}
			}
			else if(ChosenTrackNumber == 1)
			{
				//For Track1
				ScriptForCar.TurningAmount = ArrayOfCarSettingsForTrack1[0];
		
				ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack1[1];
				ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack1[1];
			
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack1[2];
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack1[2];

				ScriptForCar.RigidbodyVelocityLimiterDefault = ArrayOfCarSettingsForTrack1[3];
				
				for(int i2 = 0; i2 < ArrayOfScriptForChosenCarAIs.Length; i2++ )
				{
					ArrayOfScriptForChosenCarAIs[i2].TurningAmount = ArrayOfCarAISettingsForTrack1[0];
			
					ArrayOfScriptForChosenCarAIs[i2].WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack1[1];			
					ArrayOfScriptForChosenCarAIs[i2].WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack1[1];

					ArrayOfScriptForChosenCarAIs[i2].WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack1[2];
					ArrayOfScriptForChosenCarAIs[i2].WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack1[2];

					ArrayOfScriptForChosenCarAIs[i2].RigidbodyVelocityLimiterDefault = ArrayOfCarAISettingsForTrack1[3] * randTopSpeedMultipliers[i2];
				}
			}
			else if(ChosenTrackNumber == 2)
			{
				//For Track2
				//This value multiplies the ChosenCarObject rotation (to make it turn really fast)	in CarScript
				ScriptForCar.TurningAmount = ArrayOfCarSettingsForTrack2[0];
		
				ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack2[1];
				ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack2[1];
			
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack2[2];
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack2[2];

				//Velocity Limiter value prevents Rigidbody'ness by limiting the Chosen Car's top speed in MovementThings()
				//I use this to add variety in each race. Sometimes you can be 5th instead 4th, or sometimes you can be 1st instead of 4th
				ScriptForCar.RigidbodyVelocityLimiterDefault = ArrayOfCarSettingsForTrack2[3];
				
				for(int i3 = 0; i3 < ArrayOfScriptForChosenCarAIs.Length; i3++ )
				{
					ArrayOfScriptForChosenCarAIs[i3].TurningAmount = ArrayOfCarAISettingsForTrack2[0];
			
					ArrayOfScriptForChosenCarAIs[i3].WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack2[1];			
					ArrayOfScriptForChosenCarAIs[i3].WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack2[1];

					ArrayOfScriptForChosenCarAIs[i3].WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack2[2];
					ArrayOfScriptForChosenCarAIs[i3].WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack2[2];

					ArrayOfScriptForChosenCarAIs[i3].RigidbodyVelocityLimiterDefault = ArrayOfCarAISettingsForTrack2[3] * randTopSpeedMultipliers[i3];
				}
			}
			else if(ChosenTrackNumber == 3)
			{
				//For Track3
				ScriptForCar.TurningAmount = ArrayOfCarSettingsForTrack3[0];
		
				ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack3[1];
				ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack3[1];
			
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack3[2];
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack3[2];

				ScriptForCar.RigidbodyVelocityLimiterDefault = ArrayOfCarSettingsForTrack3[3];
				
				for(int i4 = 0; i4 < ArrayOfScriptForChosenCarAIs.Length; i4++ )
				{
					ArrayOfScriptForChosenCarAIs[i4].TurningAmount = ArrayOfCarAISettingsForTrack3[0];
			
					ArrayOfScriptForChosenCarAIs[i4].WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack3[1];			
					ArrayOfScriptForChosenCarAIs[i4].WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack3[1];

					ArrayOfScriptForChosenCarAIs[i4].WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack3[2];
					ArrayOfScriptForChosenCarAIs[i4].WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack3[2];

					ArrayOfScriptForChosenCarAIs[i4].RigidbodyVelocityLimiterDefault = ArrayOfCarAISettingsForTrack3[3] * randTopSpeedMultipliers[i4];
				}
			}
			else if(ChosenTrackNumber == 4)
			{
			}
			//until that point: PositionForCar = 4
			//but this shouldn't be in the starting point. Because positionForCar will be always equal to 4 in lapTimeManagerscript
			//other scripts will calculate this value after crossing the starting point
			LapNumberForCar = 1;
			
			// Every AI car starts on lap 1, the same as the player. The index matches
			// IndexValueGivenAtStart.
			ArrayOfLapNumbersForCarAIs = new int[3];
			ArrayOfLapNumbersForCarAIs[0] = 1;
			ArrayOfLapNumbersForCarAIs[1] = 1;
			ArrayOfLapNumbersForCarAIs[2] = 1;
			
			// All flags start false, which is the C# default for a new bool array.
			ArrayOfCarIsAheadCarAIs = new bool[3];
		} 
		else if(RaceMode == RaceModeType.TimeTrial)
		{
			// Time trial is a solo run. The player takes grid slot 0, and no AI cars are activated
			// or tuned in this branch.
			NumberOfLaps = 2;
			PositionForCar = 1;
			
			GUITextureHolderEliminationTimerDigitsGameObject.gameObject.SetActive(false);
			GUITextureHolderEliminationTimerLabel.gameObject.SetActive(false);
		
			// Time trial shows no position, so the position label stays hidden.
			GUITextureHolderPositionLabel.gameObject.SetActive(false);
			
			GUITextureHolderLapNumberLabel.gameObject.SetActive(true);
		
			GUITextureHolderRaceTimeDigitsGameObject.gameObject.SetActive(true);
			GUITextureHolderRaceTimeLabel.gameObject.SetActive(true);
			SetRaceTimeDigitGUITexturesPosition();
			SetRaceTimeLabelPosition();

			ListOfRMinutes[0].gameObject.SetActive(true);
			ListOfRTensOfSeconds[0].gameObject.SetActive(true);
			
			ListOfROnesOfSeconds[0].gameObject.SetActive(true);
			
			ListOfROneTenthOfSeconds[0].gameObject.SetActive(true);
			
			RPreviousActiveMinutesGameObject = ListOfFMinutes[0].gameObject;
			RPreviousActiveTensOfSecondsGameObject = ListOfFTensOfSeconds[0].gameObject;
			RPreviousActiveOnesOfSecondsGameObject = ListOfFOnesOfSeconds[0].gameObject;
			RPreviousActiveOneTenthOfSecondsGameObject = ListOfFOneTenthOfSeconds[0].gameObject;
			
			GUITextureHolderFastestLapTimeLabel.gameObject.SetActive(true);
			GUITextureHolderFastestLapTimeDigitsGameObject.gameObject.SetActive(true);
			SetFastestLapTimeDigitGUITexturesPosition();
			
			ListOfFMinutes[0].gameObject.SetActive(true);
			ListOfFTensOfSeconds[0].gameObject.SetActive(true);
			
			ListOfFOnesOfSeconds[0].gameObject.SetActive(true);
			
			ListOfFOneTenthOfSeconds[0].gameObject.SetActive(true);
			
			FPreviousActiveMinutesGameObject = ListOfFMinutes[0].gameObject;
			FPreviousActiveTensOfSecondsGameObject = ListOfFTensOfSeconds[0].gameObject;
			FPreviousActiveOnesOfSecondsGameObject = ListOfFOnesOfSeconds[0].gameObject;
			FPreviousActiveOneTenthOfSecondsGameObject = ListOfFOneTenthOfSeconds[0].gameObject;
			
			int index = PositionForCar - 1;
			float playerX;
			float playerY;
			float playerZ;
			float playerYRotation;
			
    		playerX = ArrayOfPosAndRotAtStart[index][0];
    		playerY = ArrayOfPosAndRotAtStart[index][1];
    		playerZ = ArrayOfPosAndRotAtStart[index][2];
    		playerYRotation = ArrayOfPosAndRotAtStart[index][3];
			
			ChosenCarObject.transform.position = new Vector3(playerX,playerY,playerZ);
			ChosenCarObject.transform.rotation = Quaternion.Euler(0,playerYRotation,0); //You need 3 parameters. This is how you create the quaternion variables in a single line using only 2 parameters
			ChosenCarObject.SetActive(true); //game will freeze if you deactivate the object before changing its position
			
			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = ChosenCarObject.GetComponent<CarScript>();
			
			if(ChosenTrackNumber == 0)
			{
				//For Track0
				//This value multiplies the ChosenCarObject rotation (to make it turn really fast)	in CarScript
				ScriptForCar.TurningAmount = ArrayOfCarSettingsForTrack0[0];
		
				ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack0[1];
				ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack0[1];
			
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack0[2];
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack0[2];

				ScriptForCar.RigidbodyVelocityLimiterDefault = ArrayOfCarSettingsForTrack0[3];
			}
			else if(ChosenTrackNumber == 1)
			{
				//For Track1
				ScriptForCar.TurningAmount = ArrayOfCarSettingsForTrack1[0];
		
				ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack1[1];
				ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack1[1];
			
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack1[2];
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack1[2];

				ScriptForCar.RigidbodyVelocityLimiterDefault = ArrayOfCarSettingsForTrack1[3];
			}
			else if(ChosenTrackNumber == 2)
			{
				//For Track2
				//This value multiplies the ChosenCarObject rotation (to make it turn really fast)	in CarScript
				ScriptForCar.TurningAmount = ArrayOfCarSettingsForTrack2[0];
		
				ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack2[1];
				ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack2[1];
			
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack2[2];
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack2[2];

				ScriptForCar.RigidbodyVelocityLimiterDefault = ArrayOfCarSettingsForTrack2[3];
			}
			else if(ChosenTrackNumber == 3)
			{
				//For Track3
				ScriptForCar.TurningAmount = ArrayOfCarSettingsForTrack3[0];
		
				ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack3[1];
				ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack3[1];
			
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack3[2];
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack3[2];

				ScriptForCar.RigidbodyVelocityLimiterDefault = ArrayOfCarSettingsForTrack3[3];
			}
			else if(ChosenTrackNumber == 4)
			{
			}
			//until that point: PositionForCar = 1
			//but this shouldn't be in the starting point. Because positionForCar will be always equal to 1 in lapTimeManagerscript
			//other scripts will calculate this value after crossing the starting point
		}
		else if(RaceMode == RaceModeType.Elimination)
		{
			// Elimination runs 4 laps, which selects lap textures 5 to 8 below.
			NumberOfLaps = 4;
			EliminationMaxTime = 45;
			// The countdown starts full at 45 seconds.
			EliminationCurrentTime = EliminationMaxTime;
			
			PositionForCar = 4;
			GUITextureHolderPositionLabel.gameObject.SetActive(true);
			GUITextureHolderPositionLabel.guiTexture.texture = ListOfPositionTextures[PositionForCar - 1];
			SetPositionLabelPosition();
			
			GUITextureHolderFastestLapTimeDigitsGameObject.gameObject.SetActive(false);
			GUITextureHolderFastestLapTimeLabel.gameObject.SetActive(false);
		
			GUITextureHolderEliminationTimerLabel.gameObject.SetActive(true);
			GUITextureHolderEliminationTimerDigitsGameObject.gameObject.SetActive(true);
			SetEliminationTimerDigitGUITexturesPosition();

			ListOfEMinutes[0].gameObject.SetActive(true);
			// Together with the ones digit on the next lines, this shows 0:45.0, matching
			// EliminationMaxTime = 45. If the max time changes, these digit indexes must change
			// with it.
			ListOfETensOfSeconds[4].gameObject.SetActive(true);
			
			ListOfEOnesOfSeconds[5].gameObject.SetActive(true);
			
			ListOfEOneTenthOfSeconds[0].gameObject.SetActive(true);
			
			EPreviousActiveMinutesGameObject = ListOfEMinutes[0].gameObject;
			EPreviousActiveTensOfSecondsGameObject = ListOfETensOfSeconds[4].gameObject;
			EPreviousActiveOnesOfSecondsGameObject = ListOfEOnesOfSeconds[5].gameObject;
			EPreviousActiveOneTenthOfSecondsGameObject = ListOfEOneTenthOfSeconds[0].gameObject;
			
			GUITextureHolderRaceTimeDigitsGameObject.gameObject.SetActive(true);
			GUITextureHolderRaceTimeLabel.gameObject.SetActive(true);
			SetRaceTimeDigitGUITexturesPosition();
			SetRaceTimeLabelPosition();

			ListOfRMinutes[0].gameObject.SetActive(true);
			ListOfRTensOfSeconds[0].gameObject.SetActive(true);
			
			ListOfROnesOfSeconds[0].gameObject.SetActive(true);
			
			ListOfROneTenthOfSeconds[0].gameObject.SetActive(true);
			
			RPreviousActiveMinutesGameObject = ListOfFMinutes[0].gameObject;
			RPreviousActiveTensOfSecondsGameObject = ListOfFTensOfSeconds[0].gameObject;
			RPreviousActiveOnesOfSecondsGameObject = ListOfFOnesOfSeconds[0].gameObject;
			RPreviousActiveOneTenthOfSecondsGameObject = ListOfFOneTenthOfSeconds[0].gameObject;
			
			int index = PositionForCar - 1;
			float playerX;
			float playerY;
			float playerZ;
			float playerYRotation;
			
    		playerX = ArrayOfPosAndRotAtStart[index][0];
    		playerY = ArrayOfPosAndRotAtStart[index][1];
    		playerZ = ArrayOfPosAndRotAtStart[index][2];
    		playerYRotation = ArrayOfPosAndRotAtStart[index][3];
			
			ChosenCarObject.transform.position = new Vector3(playerX,playerY,playerZ);
			ChosenCarObject.transform.rotation = Quaternion.Euler(0,playerYRotation,0); //You need 3 parameters. This is how you create the quaternion variables in a single line using only 2 parameters
			ChosenCarObject.SetActive(true); //game will freeze if you deactivate the object before changing its position
			
			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = ChosenCarObject.GetComponent<CarScript>();

			//Start of storing carAI gameobjects to a list
			int listIndex = 0;
			for(int i5 = 0;i5 < ListOfCarAIGameObjects.Count;i5++) {
				if(i5 != ChosenCarNumber)
				{
					ListOfChosenCarAIGameObjects.Add(ListOfCarAIGameObjects[i5]);
					ListOfChosenCarAIGameObjects[listIndex].SetActive(true); //needed to activate gameobjects here to store their transform.forward.x/z values properly for every frame
					listIndex++;
				}
			}
			
			ArrayOfScriptForChosenCarAIs = new CarAIScript[3]; //3 because there are 3 carAI gameobjects chosen for the track
			
			//Activate 3 carAIs based on chosen Track Number and their not being chosenCar 
			int scriptIndex = 0;
			foreach(GameObject obj in ListOfChosenCarAIGameObjects)
			{
				ArrayOfScriptForChosenCarAIs[scriptIndex] = obj.GetComponent<CarAIScript>();
				ArrayOfScriptForChosenCarAIs[scriptIndex].IndexValueGivenAtStart = scriptIndex;
				scriptIndex++;
			}
			
			int[] indexes = new int[3];//3 because there are 3 cars, excluding the player car
			int indexIndex = 0; //indexIndex because its goal is to find indexes-"index" values //just like transform putting games

			for(int j = 0;j < 4;j++) //4 because there are 4 cars, including the player car in total
			{
				if(j != index) //index = player car's index position. see the beginning with "int index"
				{
					indexes[indexIndex] = j; //remember only player car's gameobject index values are placed inside these. This is why we need to find the ones left
					indexIndex++;
				}
			}
			
			RandomizeBuiltinIntArray(indexes); //input --- 0 or 1 or 2 or 3
			
			for(int i6 = 0;i6 < ListOfChosenCarAIGameObjects.Count;i6++) //or use ArrayOfScriptForChosenCarAIs.Length
			{
				playerX = ArrayOfPosAndRotAtStart[indexes[i6]][0];
				playerY = ArrayOfPosAndRotAtStart[indexes[i6]][1];
				playerZ = ArrayOfPosAndRotAtStart[indexes[i6]][2];
				playerYRotation = ArrayOfPosAndRotAtStart[indexes[i6]][3];
				
				ListOfChosenCarAIGameObjects[i6].transform.position = new Vector3(playerX,playerY,playerZ);
				ListOfChosenCarAIGameObjects[i6].transform.rotation = Quaternion.Euler(0,playerYRotation,0);
				
				ArrayOfScriptForChosenCarAIs[i6].PositionForCarAIInGrid = indexes[i6];
			}
			
			float[] randTopSpeedMultipliers = new float[3];	
			
			//different top speeds for 3 different carAIs
			if(ChosenTrackNumber == 0)
			{
				//track 0 is the highway and with this MaxSpeed value carAIs can be winner
				randTopSpeedMultipliers[0] = 1.055F;
				randTopSpeedMultipliers[1] = 1.058F;
				randTopSpeedMultipliers[2] = 1.061F;
			} 
			else if(ChosenTrackNumber == 1)
			{
				randTopSpeedMultipliers[0] = 1.052F;
				randTopSpeedMultipliers[1] = 1.055F;
				randTopSpeedMultipliers[2] = 1.058F;
			} 
			else if(ChosenTrackNumber == 2)
			{
				//track 2 is the highway and with this MaxSpeed value carAIs can be winner
				randTopSpeedMultipliers[0] = 1.058F;
				randTopSpeedMultipliers[1] = 1.061F;
				randTopSpeedMultipliers[2] = 1.064F;
			} 
			else if(ChosenTrackNumber == 3)
			{
				randTopSpeedMultipliers[0] = 1.040F;
				randTopSpeedMultipliers[1] = 1.042F;
				randTopSpeedMultipliers[2] = 1.044F;
			} 
			else if(ChosenTrackNumber == 4)
			{
			}
			
			RandomizeBuiltinFloatArray(randTopSpeedMultipliers);//input --- 1.04F or 1.05F or 1.06F
			
			//set the car settings
			if(ChosenTrackNumber == 0)
			{
				//For Track0
				//This value multiplies the ChosenCarObject rotation (to make it turn really fast)	in CarScript
				ScriptForCar.TurningAmount = ArrayOfCarSettingsForTrack0[0];
		
				ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack0[1];
				ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack0[1];
			
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack0[2];
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack0[2];

				//Velocity Limiter value prevents Rigidbody'ness by limiting the Chosen Car's top speed in MovementThings()
				//I use this to add variety in each race. Sometimes you can be 5th instead 4th, or sometimes you can be 1st instead of 4th
				ScriptForCar.RigidbodyVelocityLimiterDefault = ArrayOfCarSettingsForTrack0[3];
				
				for(int i7 = 0; i7 < ArrayOfScriptForChosenCarAIs.Length; i7++ )
				{
					ArrayOfScriptForChosenCarAIs[i7].TurningAmount = ArrayOfCarAISettingsForTrack0[0];
			
					ArrayOfScriptForChosenCarAIs[i7].WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack0[1];			
					ArrayOfScriptForChosenCarAIs[i7].WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack0[1];

					ArrayOfScriptForChosenCarAIs[i7].WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack0[2];
					ArrayOfScriptForChosenCarAIs[i7].WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack0[2];

					ArrayOfScriptForChosenCarAIs[i7].RigidbodyVelocityLimiterDefault = ArrayOfCarAISettingsForTrack0[3] * randTopSpeedMultipliers[i7];
				}
			}
			else if(ChosenTrackNumber == 1)
			{
				//For Track1
				ScriptForCar.TurningAmount = ArrayOfCarSettingsForTrack1[0];
		
				ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack1[1];
				ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack1[1];
			
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack1[2];
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack1[2];

				ScriptForCar.RigidbodyVelocityLimiterDefault = ArrayOfCarSettingsForTrack1[3];
				
				for(int i8 = 0; i8 < ArrayOfScriptForChosenCarAIs.Length; i8++ )
				{
					ArrayOfScriptForChosenCarAIs[i8].TurningAmount = ArrayOfCarAISettingsForTrack1[0];
			
					ArrayOfScriptForChosenCarAIs[i8].WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack1[1];			
					ArrayOfScriptForChosenCarAIs[i8].WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack1[1];

					ArrayOfScriptForChosenCarAIs[i8].WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack1[2];
					ArrayOfScriptForChosenCarAIs[i8].WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack1[2];

					ArrayOfScriptForChosenCarAIs[i8].RigidbodyVelocityLimiterDefault = ArrayOfCarAISettingsForTrack1[3] * randTopSpeedMultipliers[i8];
				}
			}
			else if(ChosenTrackNumber == 2)
			{
				//For Track2
				//This value multiplies the ChosenCarObject rotation (to make it turn really fast)	in CarScript
				ScriptForCar.TurningAmount = ArrayOfCarSettingsForTrack2[0];
		
				ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack2[1];
				ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack2[1];
			
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack2[2];
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack2[2];

				//Velocity Limiter value prevents Rigidbody'ness by limiting the Chosen Car's top speed in MovementThings()
				//I use this to add variety in each race. Sometimes you can be 5th instead 4th, or sometimes you can be 1st instead of 4th
				ScriptForCar.RigidbodyVelocityLimiterDefault = ArrayOfCarSettingsForTrack2[3];
				
				for(int i9 = 0; i9 < ArrayOfScriptForChosenCarAIs.Length; i9++ )
				{
					ArrayOfScriptForChosenCarAIs[i9].TurningAmount = ArrayOfCarAISettingsForTrack2[0];
			
					ArrayOfScriptForChosenCarAIs[i9].WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack2[1];			
					ArrayOfScriptForChosenCarAIs[i9].WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack2[1];

					ArrayOfScriptForChosenCarAIs[i9].WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack2[2];
					ArrayOfScriptForChosenCarAIs[i9].WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack2[2];

					ArrayOfScriptForChosenCarAIs[i9].RigidbodyVelocityLimiterDefault = ArrayOfCarAISettingsForTrack2[3] * randTopSpeedMultipliers[i9];
				}
			}
			else if(ChosenTrackNumber == 3)
			{
				//For Track3
				ScriptForCar.TurningAmount = ArrayOfCarSettingsForTrack3[0];
		
				ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack3[1];
				ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack3[1];
			
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack3[2];
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarSettingsForTrack3[2];

				ScriptForCar.RigidbodyVelocityLimiterDefault = ArrayOfCarSettingsForTrack3[3];
				
				for(int i10 = 0; i10 < ArrayOfScriptForChosenCarAIs.Length; i10++ )
				{
					ArrayOfScriptForChosenCarAIs[i10].TurningAmount = ArrayOfCarAISettingsForTrack3[0];
			
					ArrayOfScriptForChosenCarAIs[i10].WheelColliderFLSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack3[1];			
					ArrayOfScriptForChosenCarAIs[i10].WheelColliderFRSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack3[1];

					ArrayOfScriptForChosenCarAIs[i10].WheelColliderRLSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack3[2];
					ArrayOfScriptForChosenCarAIs[i10].WheelColliderRRSidewaysFrictionStiffness = ArrayOfCarAISettingsForTrack3[2];

					ArrayOfScriptForChosenCarAIs[i10].RigidbodyVelocityLimiterDefault = ArrayOfCarAISettingsForTrack3[3] * randTopSpeedMultipliers[i10];
				}
			}
			else if(ChosenTrackNumber == 4)
			{
			}
			//until that point: PositionForCar = 4
			//but this shouldn't be in the starting point. Because positionForCar will be always equal to 4 in lapTimeManagerscript
			//other scripts will calculate this value after crossing the starting point
			LapNumberForCar = 1;
			
			ArrayOfLapNumbersForCarAIs = new int[3];
			ArrayOfLapNumbersForCarAIs[0] = 1;
			ArrayOfLapNumbersForCarAIs[1] = 1;
			ArrayOfLapNumbersForCarAIs[2] = 1;
			
			ArrayOfCarIsAheadCarAIs = new bool[3];
		}
		
		LastLap = NumberOfLaps;
	
		// The lap labels are chosen by lap count from fixed ranges of ListOfLapNumberTextures. Two
		// laps use entries 0 to 1, three laps use entries 2 to 4, and four laps use entries 5 to
		// 8, so that list needs at least 9 entries.
		ArrayOfLapNumberTextures = new Texture2D[NumberOfLaps];
		if(NumberOfLaps == 2)
		{
			ArrayOfLapNumberTextures[0] = ListOfLapNumberTextures[0];
			ArrayOfLapNumberTextures[1] = ListOfLapNumberTextures[1];
		}
		else if(NumberOfLaps == 3)
		{
			ArrayOfLapNumberTextures[0] = ListOfLapNumberTextures[2];
			ArrayOfLapNumberTextures[1] = ListOfLapNumberTextures[3];
			ArrayOfLapNumberTextures[2] = ListOfLapNumberTextures[4];
		}
		else if(NumberOfLaps == 4)
		{
			ArrayOfLapNumberTextures[0] = ListOfLapNumberTextures[5];
			ArrayOfLapNumberTextures[1] = ListOfLapNumberTextures[6];
			ArrayOfLapNumberTextures[2] = ListOfLapNumberTextures[7];
			ArrayOfLapNumberTextures[3] = ListOfLapNumberTextures[8];
		}
		
		// The label starts on lap 1. The array has NumberOfLaps entries, so any lap count other
		// than 2, 3 or 4 leaves this entry null.
		GUITextureHolderLapNumberLabel.guiTexture.texture = ArrayOfLapNumberTextures[0];
		
		
		//To show 00:00:00 on top right of screen
		RPreviousActiveMinutesGameObject = ListOfRMinutes[0].gameObject;
		RPreviousActiveTensOfSecondsGameObject = ListOfRTensOfSeconds[0].gameObject;
		RPreviousActiveOnesOfSecondsGameObject = ListOfROnesOfSeconds[0].gameObject;
		RPreviousActiveOneTenthOfSecondsGameObject = ListOfROneTenthOfSeconds[0].gameObject;
			
		if(ChosenTrackNumber == 0)
		{
			// 1/6 is the size of one full boost bar. A picked-up coin adds the same amount.
			TouchInput.BoostBarAmount = (1.0F/6.0F);
			// Each boost-duration upgrade subtracts .0001 from the drain rate, so the bar lasts
			// longer. Upgrade 5 gives .002 - .0005 = .0015. At upgrade 20 the rate reaches zero,
			// and beyond that it turns negative.
			TouchInput.HowFastBoostBarDecreaseWhenBoosted = .002F + BoostDurationCurrentUpgradeInt * -.0001F;
			TouchInput.TimeLimitToGiveExtraBoost = 40.0F;
			CoinBoost.VisibleDurationTime = 45.0F;
			CoinBoost.AddValueWhenCoinPicked = (1.0F/6.0F); //one complete boostbar
			// This runs after the mode branches because ScriptForCar is assigned inside every
			// branch. It would be null if RaceMode matched none of them.
			ScriptForCar.BoostMultiplier = 1.12F;
		}
		else if(ChosenTrackNumber == 1)
		{
			TouchInput.BoostBarAmount = (1.0F/6.0F);
			TouchInput.HowFastBoostBarDecreaseWhenBoosted = .002F + BoostDurationCurrentUpgradeInt * -.0001F; //nearly 8 seconds for one boost
			TouchInput.TimeLimitToGiveExtraBoost = 40.0F;
			CoinBoost.VisibleDurationTime = 45.0F; //for shorter tracks
			CoinBoost.AddValueWhenCoinPicked = (1.0F/6.0F); //one complete boostbar
			ScriptForCar.BoostMultiplier = 1.12F;
		}
		else if(ChosenTrackNumber == 2)
		{
			TouchInput.BoostBarAmount = (1.0F/6.0F);
			TouchInput.HowFastBoostBarDecreaseWhenBoosted = .002F + BoostDurationCurrentUpgradeInt * -.0001F;
			TouchInput.TimeLimitToGiveExtraBoost = 40.0F;
			CoinBoost.VisibleDurationTime = 45.0F;
			CoinBoost.AddValueWhenCoinPicked = (1.0F/6.0F); //one complete boostbar
			ScriptForCar.BoostMultiplier = 1.12F;
		}
		else if(ChosenTrackNumber == 3)
		{
			TouchInput.BoostBarAmount = (1.0F/6.0F);
			TouchInput.HowFastBoostBarDecreaseWhenBoosted = .002F + BoostDurationCurrentUpgradeInt * -.0001F; //nearly 8 seconds for one boost
			TouchInput.TimeLimitToGiveExtraBoost = 40.0F;
			CoinBoost.VisibleDurationTime = 45.0F; //for shorter tracks
			CoinBoost.AddValueWhenCoinPicked = (1.0F/6.0F); //one complete boostbar
			ScriptForCar.BoostMultiplier = 1.12F;
		}
		else if(ChosenTrackNumber == 4)
		{
		}
		// Acceleration upgrades add a quarter unit of torque each. For example, upgrade 4 gives 70
		// + 4 * 0.25 = 71. The forward and reverse torque both start from this default.
		ScriptForCar.MotorTorqueDefault = 70 + AccelerationCurrentUpgradeInt * 0.25F;
		ScriptForCar.MotorTorque = ScriptForCar.MotorTorqueDefault;
		ScriptForCar.MotorTorqueReverse = ScriptForCar.MotorTorqueDefault;
		
		// The AI cars get the player's default torque, so an acceleration upgrade raises their
		// torque by the same amount. What separates the cars is the top-speed limiter, not the
		// engine.
		for(int i11 = 0; i11 < ArrayOfScriptForChosenCarAIs.Length; i11++ )
			ArrayOfScriptForChosenCarAIs[i11].MotorTorque = ScriptForCar.MotorTorqueDefault;
	}
}
