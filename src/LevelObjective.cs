/*
 * Runs the level's countdown timer. Start seeds the shared ActualTime and remainingTime from
 * TotalTime minutes and shows the starting label. hold then waits four seconds and starts
 * updateTime, which ticks once per second and writes remainingTime and the label. If the countdown
 * runs out without GameOver and time isn't stopped, it sets Constants.levelFailed, which
 * SceneInputManager polls.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelObjective : MonoBehaviour {
    public bool anotherTarget;
    public bool majorTargetOnly;
    public int objectToDestroy;
    public int TotalKills;
    public int TotalMajorKills;

    public float TotalTime;
    public Text timeText;
    public float CashTarget;




  

    private IEnumerator updateTime()
    {
        // The countdown shows minutes as TotalTime - 1 with seconds running 60 down to 1; for
        // TotalTime 3 the first reading is "2:60" and the last "0:1".
        float mins = TotalTime - 1;
        int Seconds = 60;
        for (float i = 1; i <= TotalTime; i++)
        {
            if (!Constants.GameOver)
            {
                for (int j = Seconds; j > 0; j--)
                {
                    if (!Constants.GameOver)
                    {
                        // While timeStopage is set, the clock keeps stepping but remainingTime and
                        // the label stay frozen.
                        if (!Constants.timeStopage)
                        {
                            Constants.remainingTime = mins * 60 + j;
                            timeText.text = mins.ToString() + ":" + j.ToString();
                        }


                        yield return new WaitForSeconds(1f);
                    }
                    else
                    {
                        // After GameOver, the inner loop burns through its remaining ticks one
                        // frame each, without waiting.
                        yield return null;

                    }
                }
                mins--;
            }

		}
        if (!Constants.GameOver)
        {
            yield return new WaitForSeconds(1f);

            if (!Constants.timeStopage)
            {
                Constants.levelFailed = true;
            }
        }

    }


    // Use this for initialization
    void Start () {


        float min = TotalTime - 1;
        
        timeText.text = min.ToString() + ": 60";


        Constants.timeStopage = false;

        // Both values are in seconds, so TotalTime 3 gives 180.
        Constants.ActualTime = TotalTime * 60;
        Constants.remainingTime = TotalTime * 60;
        print("act t" + Constants.ActualTime);
        print("rem st" + Constants.remainingTime);
        StartCoroutine(hold());
    }
    private IEnumerator hold()
    {
        yield return new WaitForSeconds(4f);

        StartCoroutine(updateTime());
    }
    // Update is called once per frame
    void Update () {
        


    }
}
