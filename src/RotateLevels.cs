/*
 * Pages through Stages one at a time with arrow buttons. Each press hides every stage, moves
 * counter by the button's amount and shows the new stage, clamping the display to stages 0 and 3.
 * Update hides the left arrow at 0 and the right arrow at 3 each frame.
 */
using UnityEngine;

public class RotateLevels : MonoBehaviour {

    public GameObject[] Stages;

    private bool checkRight;
    private int counter;

    public GameObject rightarrow, leftarrow;
	// Use this for initialization
	void Start () {

        checkRight = false;

        for (int i = 0; i < Stages.Length; i++)
        {
            Stages[i].SetActive(false);
        }

        // Stage 0 is the starting page, matching counter's default of 0.
        Stages[0].SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
        if (checkRight)
        {
            checkRight = false;
        }

        if (counter == 0)
        {
            leftarrow.SetActive(false);
        }
        else
        {
            leftarrow.SetActive(true);
        }
        if (counter == 3)
        {
            rightarrow.SetActive(false);
        }
        else
        {
            rightarrow.SetActive(true);
        }
	}

    public void Onrightpressed(int inc)
    {
        
        for (int i = 0; i < Stages.Length; i++)
        {
            Stages[i].SetActive(false);
        }
        counter = counter + inc;
        // counter itself is not clamped: a step of 2 from 2 leaves it at 4 while Stages[3] is
        // shown.
        if (counter<3)
        {
            Stages[counter].SetActive(true);
        }
        else
        {
            checkRight = true;
            rightarrow.SetActive(false);
            Stages[3].SetActive(true);
            print(counter);
        }
    }
    public void onLeftPressed(int dec)
    {
        for (int i = 0; i < Stages.Length; i++)
        {
            Stages[i].SetActive(false);
        }
        counter = counter - dec;
        // Likewise, a counter of 0 or below shows Stages[0].
        if (counter >0)
        {
            Stages[counter].SetActive(true);
        }
        else
        {
            leftarrow.SetActive(false);
            Stages[0].SetActive(true);
        }
    }
}
