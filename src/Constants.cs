/*
 * Static state shared across the game's scripts, together with PlayerPrefs key strings and a scene
 * loader. Scripts write these fields and others poll them every frame: for example, DropPassangers
 * sets pickUppassengers and Droppassengers and DoorsAnimation clears them, while the checkpoint
 * flags pass between CheckPoint and CheckPointCount. Static fields keep their values across scene
 * loads, so CheckPointCount and DropPassangers reset the values they use in Start.
 */
using UnityEngine;

public class Constants : MonoBehaviour {

    public static bool showDashBoard = true;
    public static float MaxLevelTime;
    public static float remainingTime;
    public static bool ShowBackLight;
    public static bool SpawnTraffic;
    public static int TotalTrafficVehicles;
    public static bool kidsPicked;
    public static bool vehicleParked;
    public static int tyreParked;
    public static int language;
    public static int hitCount;
    public static int parkingTyreCount;

    public static float CurrentBalance = 250f;
    public static int levelCompletionReward = 75;
    /// <summary>
    /// Used as an index from 0 to 3 into DoorsAnimation's bus branches and into the VehicleManager
    /// camera array in DropPassangers.
    /// </summary>
    public static int currentVehicle;
    public static int totalVehicles = 3;
    /// <summary>
    /// CheckPointCount does not advance the checkpoint route in levels 1, 2 and 3.
    /// </summary>
    public static int currentLevel = 1;
    public static bool ratedUS;
    public static bool AlllevelsCompleted;
    public static bool levelFailed;
    public static bool levelCompleted;
    public static bool Paused;
    public static bool GameOver;
    public static bool againUpdate = true;
    public static bool againUpdateTyre = true;
    public static int HighestLevelTobeUnlocked;
    public static bool trueParking;
    public static bool dd1park;
    public static bool dd2park;
    public static int Lastcolor;
    public static int LastTyre;
    public static int Cash;
    /// <summary>
    /// PlayerPrefs keys; changing one of these strings leaves any value saved under the old key
    /// unread.
    /// </summary>
    public static string virtualcurrency = "cash";

    public static string bus1 = "bus1";
    public static string bus2 = "bus2";
    public static string bus3 = "bus3";
    public static string bus4 = "bus4";

    public static string bus1paint = "bus11";
    public static string bus2paint = "bus22";
    public static string bus3paint = "bus33";
    public static string bus4paint = "bus44";

    public static string bus1tyre = "bus111";
    public static string bus2tyre = "bus222";
    public static string bus3tyre = "bus333";
    public static string bus4tyre = "bus444";
    /// <summary>
    /// Holds the control choice that ControlSelecter writes: 0 for steering, 1 for buttons.
    /// </summary>
    public static string Controllers = "control";


    public static string starss1 = "Stars1";
    public static string starss2 = "Stars2";
    public static string starss3 = "Stars3";
    public static string starss4 = "Stars4";
    public static string starss5 = "Stars5";
    public static string starss6 = "Stars6";
    public static string starss7 = "Stars7";
    public static string starss8 = "Stars8";
    public static string stars9 = "Stars9";
    public static string starss10 = "Stars10";
    public static string starss11 = "Stars11";
    public static string starss12 = "Stars12";
    public static string starss13 = "Stars13";
    public static string starss14 = "Stars14";
    public static string starss15 = "Stars15";
    public static string starss16 = "Stars16";
    public static string starss17 = "Stars17";
    public static string starss18 = "Stars18";
    public static string starss19 = "Stars19";
    public static string starss20 = "Stars20";



    public static bool pickUppassengers;
    public static bool Droppassengers;

    /// <summary>
    /// Starts true, but CheckPointCount.Start sets it to false before any checkpoint is used.
    /// </summary>
    public static bool ActivateCheckPoint = true;
    public static bool one;
    public static bool StartCheckpoint;
    public static int checkpointCounter;
    public static bool end;
    public static int totalCheckPoints;
    public static bool noCheckPoint;
    public static bool animate;
    public static bool ending;
    public static bool dialog;

    public static float ActualTime;

    public static float MaxHitss;
    public static bool timeStopage;


    

    

	

	/// <summary>
	/// Loads the scene named "Scene" followed by the number, so 4 loads Scene4; that scene must be
	/// in the build settings.
	/// </summary>
	public static void LoadGameLevel(int i)
    {
		
		Application.LoadLevel("Scene" + i.ToString());
    }
}
