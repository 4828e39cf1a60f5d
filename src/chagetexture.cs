/*
 * Applies paint and tyre choices to whichever of four buses Constants.currentVehicle selects, and
 * switches between the customisation panels. UI buttons call setBusMaterial, setBusTyreMaterial
 * and ButtonEnabler with an index. Each selection swaps the materials on that bus's renderers and
 * records the index in Constants.Lastcolor or Constants.LastTyre, and Start reads those back to
 * dress the first bus. currentVehicle must be set before a button is pressed, because every branch
 * reads it at call time. Every selector plays the click sound first, so even an index that matches
 * no branch still gives audible feedback.
 */
using UnityEngine;

public class chagetexture : MonoBehaviour {

/// <summary>
/// Panel slots 0 to 4: ButtonEnabler shows 0 with 3, 1 with 4, or 2 alone, and the private
/// visibility check hides 3 and 4.
/// </summary>
public GameObject[] panels;
/// <summary>
/// Played on every paint, tyre and panel selection.
/// </summary>
public AudioSource	click;
public AudioSource purchase;
[Space(20)]
public MeshRenderer[]	bus1Mesh;
public MeshRenderer[]	bus2Mesh;
public MeshRenderer[]	bus3Mesh;
public MeshRenderer[]	bus4Mesh;

/// <summary>
/// Paint materials are indexed by the button value 0 to 4 and by the saved Constants.Lastcolor, so
/// each array that is read needs five entries.
/// </summary>
public Material[] 		bus1Materials;
public Material[] 		bus22Materials;
public Material[] 		bus2Materials;
public Material[] 		bus3Materials;
public Material[] 		bus4Materials;

/// <summary>
/// Five alternative bodies of the second bus; a paint choice leaves exactly one active, the one at
/// the chosen index.
/// </summary>
public GameObject[] 	bus2body;

[Space(15)]
public Material[]	bus1wheelsMaterial;
public MeshRenderer[]	bus1wheels;
public Material[]	bus2wheelsMaterial;
public MeshRenderer[]	bus2wheels;
public Material[]	bus3wheelsMaterial;
public MeshRenderer[]	bus3wheels;
public Material[]	bus4wheelsMaterial;
public MeshRenderer[]	bus4wheels;

/// <summary>
/// Any paint or tyre selection hides these overlays, whatever the index passed.
/// </summary>
public GameObject paintsLockedPanel;
public GameObject tyresLockedPanel;
	
	
/// <summary>
/// Each branch tests currentVehicle and then the value separately, so at most one vehicle block and
/// one value block run. A value outside 0 to 4 changes no material and leaves Constants.Lastcolor
/// as it was, though the click still plays and paintsLockedPanel is still hidden.
/// </summary>
public void setBusMaterial(int value)
	{
		paintsLockedPanel.SetActive (false);
		click.Play ();
		// First bus: all three body renderers get the same material; for value 3 that is
		// bus1Materials[3], and Lastcolor becomes 3.
		if (Constants.currentVehicle == 0)
		{
			if(value==0)
			{
				bus1Mesh[0].material = bus1Materials[value];
				bus1Mesh[1].material = bus1Materials[value];
				bus1Mesh[2].material = bus1Materials[value];
				
				// Lastcolor records only the index and is shared by all four buses, so a colour
				// chosen on another bus is what Start later applies to the first bus.
				Constants.Lastcolor=0;
			}
				
			if(value==1)
			{
				bus1Mesh[0].material = bus1Materials[value];
				bus1Mesh[1].material = bus1Materials[value];
				bus1Mesh[2].material = bus1Materials[value];
				
				Constants.Lastcolor=1;
			}
				
			if(value==2)
			{
				bus1Mesh[0].material = bus1Materials[value];
				bus1Mesh[1].material = bus1Materials[value];
				bus1Mesh[2].material = bus1Materials[value];
				
				Constants.Lastcolor=2;
			}
				
			if(value==3)
			{
				bus1Mesh[0].material = bus1Materials[value];
				bus1Mesh[1].material = bus1Materials[value];
				bus1Mesh[2].material = bus1Materials[value];
				
				Constants.Lastcolor=3;
			}
				
			if(value==4)
			{
				bus1Mesh[0].material = bus1Materials[value];
				bus1Mesh[1].material = bus1Materials[value];
				bus1Mesh[2].material = bus1Materials[value];
				
				Constants.Lastcolor=4;
			}
				
		}
		
		// Second bus: body 0 is shown and the others hidden before the value is checked, so an
		// index outside 0 to 4 still ends with body 0 visible while the four renderers keep their
		// old material.
		if (Constants.currentVehicle == 1)
		{
			bus2body[0].SetActive(true);
			bus2body[1].SetActive(false);
			bus2body[2].SetActive(false);
			bus2body[3].SetActive(false);
			bus2body[4].SetActive(false);

			// Each value block activates only its own body and hides the other four; for value 2,
			// body 2 becomes the only active one, all four renderers take bus2Materials[2], and
			// Lastcolor is 2.
			if(value==0)
			{

				bus2body[0].SetActive(true);
				bus2body[1].SetActive(false);
				bus2body[2].SetActive(false);
				bus2body[3].SetActive(false);
				bus2body[4].SetActive(false);

				
				
				
				bus2Mesh[0].material = bus2Materials[value];
				bus2Mesh[1].material = bus2Materials[value];
				bus2Mesh[2].material = bus2Materials[value];
				bus2Mesh[3].material = bus2Materials[value];


				
				Constants.Lastcolor=0;
			}
			
			if(value==1)
				{

				bus2body[1].SetActive(true);
				bus2body[0].SetActive(false);
				bus2body[2].SetActive(false);
				bus2body[3].SetActive(false);
				bus2body[4].SetActive(false);

				
				bus2Mesh[0].material = bus2Materials[value];
				bus2Mesh[1].material = bus2Materials[value];
				bus2Mesh[2].material = bus2Materials[value];
				bus2Mesh[3].material = bus2Materials[value];

				Constants.Lastcolor=1;
			}
			
			if(value==2)
			{

				bus2body[2].SetActive(true);
				bus2body[1].SetActive(false);
				bus2body[0].SetActive(false);
				bus2body[3].SetActive(false);
				bus2body[4].SetActive(false);

				
				bus2Mesh[0].material = bus2Materials[value];
				bus2Mesh[1].material = bus2Materials[value];
				bus2Mesh[2].material = bus2Materials[value];
				bus2Mesh[3].material = bus2Materials[value];

				Constants.Lastcolor=2;
			}
			
			if(value==3)
			{

				bus2body[3].SetActive(true);
				bus2body[1].SetActive(false);
				bus2body[2].SetActive(false);
				bus2body[0].SetActive(false);
				bus2body[4].SetActive(false);
				
				bus2Mesh[0].material = bus2Materials[value];
				bus2Mesh[1].material = bus2Materials[value];
				bus2Mesh[2].material = bus2Materials[value];
				bus2Mesh[3].material = bus2Materials[value];

				Constants.Lastcolor=3;
			}
			
			if(value==4)
			{

				bus2body[4].SetActive(true);
				bus2body[1].SetActive(false);
				bus2body[2].SetActive(false);
				bus2body[3].SetActive(false);
				bus2body[0].SetActive(false);
				
				
				bus2Mesh[0].material = bus2Materials[value];
				bus2Mesh[1].material = bus2Materials[value];
				bus2Mesh[2].material = bus2Materials[value];
				bus2Mesh[3].material = bus2Materials[value];

				Constants.Lastcolor=4;
			}
			
		}
		
		// Third bus: all five renderers share the chosen bus3Materials entry.
		if (Constants.currentVehicle== 2)
		{
			if(value==0)
			{
				bus3Mesh[0].material = bus3Materials[value];
				bus3Mesh[1].material = bus3Materials[value];
				bus3Mesh[2].material = bus3Materials[value];
				bus3Mesh[3].material = bus3Materials[value];
				bus3Mesh[4].material = bus3Materials[value];

				Constants.Lastcolor=0;
			}
				
			if(value==1)
			{
				bus3Mesh[0].material = bus3Materials[value];
				bus3Mesh[1].material = bus3Materials[value];
				bus3Mesh[2].material = bus3Materials[value];
				bus3Mesh[3].material = bus3Materials[value];
				bus3Mesh[4].material = bus3Materials[value];

				Constants.Lastcolor=1;
			}
				
			if(value==2)
			{
				bus3Mesh[0].material = bus3Materials[value];
				bus3Mesh[1].material = bus3Materials[value];
				bus3Mesh[2].material = bus3Materials[value];
				bus3Mesh[3].material = bus3Materials[value];
				bus3Mesh[4].material = bus3Materials[value];

				Constants.Lastcolor=2;
			}
				
			if(value==3)
			{
				bus3Mesh[0].material = bus3Materials[value];
				bus3Mesh[1].material = bus3Materials[value];
				bus3Mesh[2].material = bus3Materials[value];
				bus3Mesh[3].material = bus3Materials[value];
				bus3Mesh[4].material = bus3Materials[value];

				Constants.Lastcolor=3;
			}
				
			if(value==4)
			{
				bus3Mesh[0].material = bus3Materials[value];
				bus3Mesh[1].material = bus3Materials[value];
				bus3Mesh[2].material = bus3Materials[value];
				bus3Mesh[3].material = bus3Materials[value];
				bus3Mesh[4].material = bus3Materials[value];

				Constants.Lastcolor=4;
			}
				
		}
		
		// Fourth bus uses the same five-renderer pattern; for value 0, all five get
		// bus4Materials[0] and Lastcolor becomes 0.
		if (Constants.currentVehicle == 3)
		{
			if(value==0)
			{
				bus4Mesh[0].material = bus4Materials[value];
				bus4Mesh[1].material = bus4Materials[value];
				bus4Mesh[2].material = bus4Materials[value];
				bus4Mesh[3].material = bus4Materials[value];
				bus4Mesh[4].material = bus4Materials[value];

				Constants.Lastcolor=0;
			}
				
			if(value==1)
			{
				bus4Mesh[0].material = bus4Materials[value];
				bus4Mesh[1].material = bus4Materials[value];
				bus4Mesh[2].material = bus4Materials[value];
				bus4Mesh[3].material = bus4Materials[value];
				bus4Mesh[4].material = bus4Materials[value];

				Constants.Lastcolor=1;
			}
				
			if(value==2)
			{
				bus4Mesh[0].material = bus4Materials[value];
				bus4Mesh[1].material = bus4Materials[value];
				bus4Mesh[2].material = bus4Materials[value];
				bus4Mesh[3].material = bus4Materials[value];
				bus4Mesh[4].material = bus4Materials[value];

				Constants.Lastcolor=2;
			}
				
			if(value==3)
			{
				bus4Mesh[0].material = bus4Materials[value];
				bus4Mesh[1].material = bus4Materials[value];
				bus4Mesh[2].material = bus4Materials[value];
				bus4Mesh[3].material = bus4Materials[value];
				bus4Mesh[4].material = bus4Materials[value];

				Constants.Lastcolor=3;
			}
				
			if(value==4)
			{
				bus4Mesh[0].material = bus4Materials[value];
				bus4Mesh[1].material = bus4Materials[value];
				bus4Mesh[2].material = bus4Materials[value];
				bus4Mesh[3].material = bus4Materials[value];
				bus4Mesh[4].material = bus4Materials[value];

				Constants.Lastcolor=4;
			}
				
		}
	}
	/// <summary>
	/// Mirrors setBusMaterial for wheels, but it hides only tyresLockedPanel and writes the chosen
	/// index to Constants.LastTyre; for vehicle 2 and value 1, all four bus3wheels renderers get
	/// bus3wheelsMaterial[1]. An index outside 0 to 4 leaves the wheels and LastTyre unchanged.
	/// </summary>
	public void setBusTyreMaterial(int value)
	{
		click.Play ();
		tyresLockedPanel.SetActive (false);
		
		// First bus: all four wheels take the same material; the blocks for the other buses below
		// differ only in which arrays they use.
		if (Constants.currentVehicle == 0)
		{
			if(value==0)
			{
				bus1wheels[0].material = bus1wheelsMaterial[0];
				bus1wheels[1].material = bus1wheelsMaterial[0];
				bus1wheels[2].material = bus1wheelsMaterial[0];
				bus1wheels[3].material = bus1wheelsMaterial[0];
				
				
				// LastTyre, like Lastcolor, is one index shared by all buses.
				Constants.LastTyre=0;
			}
			
			if(value==1)
			{
				bus1wheels[0].material = bus1wheelsMaterial[1];
				bus1wheels[1].material = bus1wheelsMaterial[1];
				bus1wheels[2].material = bus1wheelsMaterial[1];
				bus1wheels[3].material = bus1wheelsMaterial[1];
				
				Constants.LastTyre=1;
			}
			
			if(value==2)
			{
				bus1wheels[0].material = bus1wheelsMaterial[2];
				bus1wheels[1].material = bus1wheelsMaterial[2];
				bus1wheels[2].material = bus1wheelsMaterial[2];
				bus1wheels[3].material = bus1wheelsMaterial[2];
				
				Constants.LastTyre=2;
			}
			
			if(value==3)
			{
				bus1wheels[0].material = bus1wheelsMaterial[3];
				bus1wheels[1].material = bus1wheelsMaterial[3];
				bus1wheels[2].material = bus1wheelsMaterial[3];
				bus1wheels[3].material = bus1wheelsMaterial[3];
				
				Constants.LastTyre=3;
			}
			
			if(value==4)
			{
				bus1wheels[0].material = bus1wheelsMaterial[4];
				bus1wheels[1].material = bus1wheelsMaterial[4];
				bus1wheels[2].material = bus1wheelsMaterial[4];
				bus1wheels[3].material = bus1wheelsMaterial[4];
				
				Constants.LastTyre=4;
			}
			
		}
		
		// Second-bus tyres involve no body switching; only the four bus2wheels renderers change.
		if (Constants.currentVehicle == 1)
		{
			if(value==0)
			{
				bus2wheels[0].material = bus2wheelsMaterial[0];
				bus2wheels[1].material = bus2wheelsMaterial[0];
				bus2wheels[2].material = bus2wheelsMaterial[0];
				bus2wheels[3].material = bus2wheelsMaterial[0];
				
				Constants.LastTyre=0;
			}
			
			if(value==1)
			{
				bus2wheels[0].material = bus2wheelsMaterial[1];
				bus2wheels[1].material = bus2wheelsMaterial[1];
				bus2wheels[2].material = bus2wheelsMaterial[1];
				bus2wheels[3].material = bus2wheelsMaterial[1];
				
				Constants.LastTyre=1;
			}
			
			if(value==2)
			{
				bus2wheels[0].material = bus2wheelsMaterial[2];
				bus2wheels[1].material = bus2wheelsMaterial[2];
				bus2wheels[2].material = bus2wheelsMaterial[2];
				bus2wheels[3].material = bus2wheelsMaterial[2];
				
				Constants.LastTyre=2;
			}
			
			if(value==3)
			{
				bus2wheels[0].material = bus2wheelsMaterial[3];
				bus2wheels[1].material = bus2wheelsMaterial[3];
				bus2wheels[2].material = bus2wheelsMaterial[3];
				bus2wheels[3].material = bus2wheelsMaterial[3];
				
				Constants.LastTyre=3;
			}
			
			if(value==4)
			{
				bus2wheels[0].material = bus2wheelsMaterial[4];
				bus2wheels[1].material = bus2wheelsMaterial[4];
				bus2wheels[2].material = bus2wheelsMaterial[4];
				bus2wheels[3].material = bus2wheelsMaterial[4];
				
				Constants.LastTyre=4;
			}
			
		}
		
		if (Constants.currentVehicle== 2)
		{
			if(value==0)
			{
				bus3wheels[0].material = bus3wheelsMaterial[0];
				bus3wheels[1].material = bus3wheelsMaterial[0];
				bus3wheels[2].material = bus3wheelsMaterial[0];
				bus3wheels[3].material = bus3wheelsMaterial[0];
				
				Constants.LastTyre=0;
			}
			
			if(value==1)
			{
				bus3wheels[0].material = bus3wheelsMaterial[1];
				bus3wheels[1].material = bus3wheelsMaterial[1];
				bus3wheels[2].material = bus3wheelsMaterial[1];
				bus3wheels[3].material = bus3wheelsMaterial[1];
				
				Constants.LastTyre=1;
			}
			
			if(value==2)
			{
				bus3wheels[0].material = bus3wheelsMaterial[2];
				bus3wheels[1].material = bus3wheelsMaterial[2];
				bus3wheels[2].material = bus3wheelsMaterial[2];
				bus3wheels[3].material = bus3wheelsMaterial[2];
				
				Constants.LastTyre=2;
			}
			
			if(value==3)
			{
				bus3wheels[0].material = bus3wheelsMaterial[3];
				bus3wheels[1].material = bus3wheelsMaterial[3];
				bus3wheels[2].material = bus3wheelsMaterial[3];
				bus3wheels[3].material = bus3wheelsMaterial[3];
				
				Constants.LastTyre=3;
			}
			
			if(value==4)
			{
				bus3wheels[0].material = bus3wheelsMaterial[4];
				bus3wheels[1].material = bus3wheelsMaterial[4];
				bus3wheels[2].material = bus3wheelsMaterial[4];
				bus3wheels[3].material = bus3wheelsMaterial[4];
				
				Constants.LastTyre=4;
			}
		}
		
		
		if (Constants.currentVehicle == 3)
		{
			if(value==0)
			{
				bus4wheels[0].material = bus4wheelsMaterial[0];
				bus4wheels[1].material = bus4wheelsMaterial[0];
				bus4wheels[2].material = bus4wheelsMaterial[0];
				bus4wheels[3].material = bus4wheelsMaterial[0];
				
				Constants.LastTyre=0;
			}
			
			if(value==1)
			{
				bus4wheels[0].material = bus4wheelsMaterial[1];
				bus4wheels[1].material = bus4wheelsMaterial[1];
				bus4wheels[2].material = bus4wheelsMaterial[1];
				bus4wheels[3].material = bus4wheelsMaterial[1];
				
				Constants.LastTyre=1;
			}
			
			if(value==2)
			{
				bus4wheels[0].material = bus4wheelsMaterial[2];
				bus4wheels[1].material = bus4wheelsMaterial[2];
				bus4wheels[2].material = bus4wheelsMaterial[2];
				bus4wheels[3].material = bus4wheelsMaterial[2];
				
				Constants.LastTyre=2;
			}
			
			if(value==3)
			{
				bus4wheels[0].material = bus4wheelsMaterial[3];
				bus4wheels[1].material = bus4wheelsMaterial[3];
				bus4wheels[2].material = bus4wheelsMaterial[3];
				bus4wheels[3].material = bus4wheelsMaterial[3];
				
				Constants.LastTyre=3;
			}
			
			if(value==4)
			{
				bus4wheels[0].material = bus4wheelsMaterial[4];
				bus4wheels[1].material = bus4wheelsMaterial[4];
				bus4wheels[2].material = bus4wheelsMaterial[4];
				bus4wheels[3].material = bus4wheelsMaterial[4];
				
				Constants.LastTyre=4;
			}
		}
	}
	// Use this for initialization
	void Start () {

		// Only the first bus is restored from the saved Constants.Lastcolor and
		// Constants.LastTyre, so those values must be valid indices into the first bus's arrays;
		// the other buses keep their scene materials until a button is pressed.
		bus1Mesh[0].material = bus1Materials[Constants.Lastcolor];
		bus1Mesh[1].material = bus1Materials[Constants.Lastcolor];
		bus1Mesh[2].material = bus1Materials[Constants.Lastcolor];
		
		
		bus1wheels[0].material = bus1wheelsMaterial[Constants.LastTyre];
		bus1wheels[1].material = bus1wheelsMaterial[Constants.LastTyre];
		bus1wheels[2].material = bus1wheelsMaterial[Constants.LastTyre];
		bus1wheels[3].material = bus1wheelsMaterial[Constants.LastTyre];

		// Starts on the same panel layout as ButtonEnabler(0), without the click sound.
		panels [0].SetActive (true);
		panels [3].SetActive (true);
		panels [1].SetActive (false);
		panels [2].SetActive (false);
		panels [4].SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	/// <summary>
	/// Switches among three panel layouts by index: 0 shows panels 0 and 3, 1 shows panels 1 and 4,
	/// and 2 shows panel 2 alone. Each layout hides every other slot, and any other value only
	/// plays the click.
	/// </summary>
	public void ButtonEnabler(int value)
	{
		click.Play ();
		if (value == 0) 
		{
			panels [0].SetActive (true);
			panels [3].SetActive (true);
			panels [1].SetActive (false);
			panels [2].SetActive (false);
			panels [4].SetActive (false);
		

		}
		if (value == 1) 
		{
			panels [1].SetActive (true);
			panels [4].SetActive (true);
			panels [0].SetActive (false);
			panels [2].SetActive (false);
			panels [3].SetActive (false);
		

		}
		// Layout 2 is the only one that leaves both panel 3 and panel 4 hidden.
		if (value == 2) 
		{
			panels [2].SetActive (true);
			panels [1].SetActive (false);
			panels [0].SetActive (false);
			panels [3].SetActive (false);
			panels [4].SetActive (false);

			
		}
	}

	/// <summary>
	/// Hides panels 3 and 4 when any of the four bus keys in PlayerPrefs is 0. GetInt returns 0 for
	/// a key that was never saved, so a missing key also hides them. Each check only hides, so a
	/// later nonzero key never shows the panels again.
	/// </summary>
	private void PaintsandTyrevisibility()
	{
		int a = PlayerPrefs.GetInt (Constants.bus1);
		
		if (a == 0) 
		{
			panels[3].SetActive(false);
			panels[4].SetActive(false);		
		}
		
		int b = PlayerPrefs.GetInt (Constants.bus2);
		
		if (b == 0) 
		{
			panels[3].SetActive(false);
			panels[4].SetActive(false);	
		}
		
		int g = PlayerPrefs.GetInt (Constants.bus3);
		
		if (g == 0) 
		{
			panels[3].SetActive(false);
			panels[4].SetActive(false);			
		}
		
		int i = PlayerPrefs.GetInt (Constants.bus4);
		
		if (i == 0) 
		{
			panels[3].SetActive(false);
			panels[4].SetActive(false);
			
		}
	}



}
