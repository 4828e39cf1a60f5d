/*
 * Applies the saved paint and tyre choice to whichever bus is active when the scene starts. Start
 * reads three shared Constants values. currentVehicle (0 to 3) picks one of four branches,
 * Lastcolor (0 to 4) picks a body material index, and LastTyre (0 to 4) picks a wheel material
 * index. Buses 1, 3 and 4 recolour fixed lists of body renderers. Bus 2 instead switches on one of
 * five prebuilt body objects and recolours its doors. All of this runs once in Start, so the
 * Constants values must already hold the choice before this object's Start is called.
 */
using UnityEngine;

public class VehicalBodyChanger : MonoBehaviour {
	
	
	
	/// <summary>
	/// Body renderers of the first bus; Start writes indices 0 through 6, so this needs at least
	/// seven entries whenever that bus is the current vehicle.
	/// </summary>
	public MeshRenderer[] bus1mesh;
	/// <summary>
	/// Paint materials for the first bus, indexed directly by Constants.Lastcolor; any of slots 0
	/// to 4 can be read, so five entries are needed.
	/// </summary>
	public Material[] bus1Materials;
	
	/// <summary>
	/// Wheel renderers of the first bus; indices 0 to 3 are written, so four entries are required,
	/// and the same holds for every bus's wheel array.
	/// </summary>
	public MeshRenderer[] bus1Wheels;
	/// <summary>
	/// Tyre materials indexed directly by Constants.LastTyre; values 0 to 4 are read, so five
	/// entries are needed, as for each bus's wheel material array.
	/// </summary>
	public Material[] bus1WheelMaterials;

	/// <summary>
	/// The second bus is handled differently: four door renderers take a material, while each paint
	/// choice has its own whole body object in bus2meshBodys.
	/// </summary>
	[Space(15)]
	public MeshRenderer[] bus2meshDoors;
	/// <summary>
	/// Five alternative body objects; Start activates the one at index Lastcolor and deactivates
	/// the other four, so exactly one is visible after a choice from 0 to 4.
	/// </summary>
	public GameObject[] bus2meshBodys;
	/// <summary>
	/// Door materials for the second bus, read with the same Lastcolor index as bus2meshBodys, so
	/// body object n is always shown together with bus2Materials[n] on the doors.
	/// </summary>
	public Material[] bus2Materials;
	
	/// <summary>
	/// Wheel arrays for the second, third and fourth buses follow the same layout as the first:
	/// four renderers and five materials.
	/// </summary>
	public MeshRenderer[] bus2Wheels;
	public Material[] bus2WheelMaterials;
	
	/// <summary>
	/// The third bus recolours five body renderers (indices 0 to 4) rather than seven, so bus3mesh
	/// needs five entries and bus3Materials five materials.
	/// </summary>
	[Space(15)]
	public MeshRenderer[] bus3mesh;
	public Material[] bus3Materials;
	
	public MeshRenderer[] bus3Wheels;
	public Material[] bus3WheelMaterials;
	
	/// <summary>
	/// The fourth bus matches the third: five body renderers and a five-entry paint table indexed
	/// by Lastcolor.
	/// </summary>
	[Space(15)]
	public MeshRenderer[] bus4mesh;
	public Material[] bus4Materials;
	
	public MeshRenderer[] bus4Wheels;
	public Material[] bus4WheelMaterials;
	
	
	/// <summary>
	/// Only the branch whose number equals currentVehicle runs, so arrays for the other three buses
	/// are never read. A currentVehicle outside 0 to 3, or a Lastcolor or LastTyre outside 0 to 4,
	/// matches no block, and those renderers keep the materials set in the scene.
	/// </summary>
	void Start () {
				
		
		// for Bus 1
		if (Constants.currentVehicle == 0) 
		{
			// Logs the chosen vehicle index to the Unity console each time a bus branch runs.
			print(Constants.currentVehicle);
			// The colour checks are separate ifs, not else-if, but Lastcolor holds a single value,
			// so at most one block runs. For example, Lastcolor 2 assigns bus1Materials[2] to all
			// seven renderers and the other four blocks are skipped.
			if (Constants.Lastcolor == 0) 
			{
				// Every body renderer receives the same material, so the whole bus takes one
				// colour rather than a per-part scheme.
				bus1mesh[0].material = bus1Materials[0];
				bus1mesh[1].material = bus1Materials[0];
				bus1mesh[2].material = bus1Materials[0];
				bus1mesh[3].material = bus1Materials[0];
				bus1mesh[4].material = bus1Materials[0];
				bus1mesh[5].material = bus1Materials[0];
				bus1mesh[6].material = bus1Materials[0];
			}
			
			if (Constants.Lastcolor == 1) 
			{
				bus1mesh[0].material = bus1Materials[1];
				bus1mesh[1].material = bus1Materials[1];
				bus1mesh[2].material = bus1Materials[1];
				bus1mesh[3].material = bus1Materials[1];
				bus1mesh[4].material = bus1Materials[1];
				bus1mesh[5].material = bus1Materials[1];
				bus1mesh[6].material = bus1Materials[1];
			}
			
			if (Constants.Lastcolor == 2) 
			{
				bus1mesh[0].material = bus1Materials[2];
				bus1mesh[1].material = bus1Materials[2];
				bus1mesh[2].material = bus1Materials[2];
				bus1mesh[3].material = bus1Materials[2];
				bus1mesh[4].material = bus1Materials[2];
				bus1mesh[5].material = bus1Materials[2];
				bus1mesh[6].material = bus1Materials[2];
			}
			
			if (Constants.Lastcolor == 3) 
			{
				bus1mesh[0].material = bus1Materials[3];
				bus1mesh[1].material = bus1Materials[3];
				bus1mesh[2].material = bus1Materials[3];
				bus1mesh[3].material = bus1Materials[3];
				bus1mesh[4].material = bus1Materials[3];
				bus1mesh[5].material = bus1Materials[3];
				bus1mesh[6].material = bus1Materials[3];
			}
			
			if (Constants.Lastcolor == 4) 
			{
				bus1mesh[0].material = bus1Materials[4];
				bus1mesh[1].material = bus1Materials[4];
				bus1mesh[2].material = bus1Materials[4];
				bus1mesh[3].material = bus1Materials[4];
				bus1mesh[4].material = bus1Materials[4];
				bus1mesh[5].material = bus1Materials[4];
				bus1mesh[6].material = bus1Materials[4];
			}

	
			// Wheels
			if (Constants.LastTyre == 0) 
			{
				// Tyres are chosen independently of paint. LastTyre 3 with Lastcolor 0 gives
				// bus1Materials[0] on the body and bus1WheelMaterials[3] on all four wheels.
				bus1Wheels[0].material = bus1WheelMaterials[0];
				bus1Wheels[1].material = bus1WheelMaterials[0];
				bus1Wheels[2].material = bus1WheelMaterials[0];
				bus1Wheels[3].material = bus1WheelMaterials[0];
			}
			
			if (Constants.LastTyre == 1) 
			{
				bus1Wheels[0].material = bus1WheelMaterials[1];
				bus1Wheels[1].material = bus1WheelMaterials[1];
				bus1Wheels[2].material = bus1WheelMaterials[1];
				bus1Wheels[3].material = bus1WheelMaterials[1];
			}
			
			if (Constants.LastTyre == 2) 
			{
				bus1Wheels[0].material = bus1WheelMaterials[2];
				bus1Wheels[1].material = bus1WheelMaterials[2];
				bus1Wheels[2].material = bus1WheelMaterials[2];
				bus1Wheels[3].material = bus1WheelMaterials[2];
			}
			
			if (Constants.LastTyre == 3) 
			{
				bus1Wheels[0].material = bus1WheelMaterials[3];
				bus1Wheels[1].material = bus1WheelMaterials[3];
				bus1Wheels[2].material = bus1WheelMaterials[3];
				bus1Wheels[3].material = bus1WheelMaterials[3];
			}
			
			if (Constants.LastTyre == 4) 
			{
				bus1Wheels[0].material = bus1WheelMaterials[4];
				bus1Wheels[1].material = bus1WheelMaterials[4];
				bus1Wheels[2].material = bus1WheelMaterials[4];
				bus1Wheels[3].material = bus1WheelMaterials[4];
			}
			
			
			
		}
		
		
		//for Bus 2
		if (Constants.currentVehicle == 1) // IF VEHILE ID == 1 (BUS 2)
		{
			// Same console log as the other branches, printing 1 for the second bus.
			print(Constants.currentVehicle);
			if (Constants.Lastcolor == 0) 
			{
				// Bus 2 swaps geometry instead of a material. For Lastcolor 0, body object 0 is
				// shown and objects 1 to 4 are hidden. All five are set explicitly, so any body
				// left active in the scene is turned off.
				bus2meshBodys[0].SetActive(true);
				bus2meshBodys[1].SetActive(false);
				bus2meshBodys[2].SetActive(false);
				bus2meshBodys[3].SetActive(false);
				bus2meshBodys[4].SetActive(false);
				// Doors are recoloured with the same index as the shown body, so body object 0
				// always pairs with bus2Materials[0].
				bus2meshDoors[0].material = bus2Materials[0];
				bus2meshDoors[1].material = bus2Materials[0];
				bus2meshDoors[2].material = bus2Materials[0];
				bus2meshDoors[3].material = bus2Materials[0];

			}
			
			if (Constants.Lastcolor == 1) 
			{
				// Lastcolor 1 traced: object 1 becomes the only active body, and all four doors
				// take bus2Materials[1].
				bus2meshBodys[0].SetActive(false);
				bus2meshBodys[1].SetActive(true);
				bus2meshBodys[2].SetActive(false);
				bus2meshBodys[3].SetActive(false);
				bus2meshBodys[4].SetActive(false);
				
				bus2meshDoors[0].material = bus2Materials[1];
				bus2meshDoors[1].material = bus2Materials[1];
				bus2meshDoors[2].material = bus2Materials[1];
				bus2meshDoors[3].material = bus2Materials[1];
				
			}
			
			if (Constants.Lastcolor == 2) 
			{
				bus2meshBodys[0].SetActive(false);
				bus2meshBodys[1].SetActive(false);
				bus2meshBodys[2].SetActive(true);
				bus2meshBodys[3].SetActive(false);
				bus2meshBodys[4].SetActive(false);
				
				bus2meshDoors[0].material = bus2Materials[2];
				bus2meshDoors[1].material = bus2Materials[2];
				bus2meshDoors[2].material = bus2Materials[2];
				bus2meshDoors[3].material = bus2Materials[2];
			}
			
			if (Constants.Lastcolor == 3) 
			{
				bus2meshBodys[0].SetActive(false);
				bus2meshBodys[1].SetActive(false);
				bus2meshBodys[2].SetActive(false);
				bus2meshBodys[3].SetActive(true);
				bus2meshBodys[4].SetActive(false);
				
				bus2meshDoors[0].material = bus2Materials[3];
				bus2meshDoors[1].material = bus2Materials[3];
				bus2meshDoors[2].material = bus2Materials[3];
				bus2meshDoors[3].material = bus2Materials[3];
			}
			
			if (Constants.Lastcolor == 4) 
			{
				bus2meshBodys[0].SetActive(false);
				bus2meshBodys[1].SetActive(false);
				bus2meshBodys[2].SetActive(false);
				bus2meshBodys[3].SetActive(false);
				bus2meshBodys[4].SetActive(true);
				
				bus2meshDoors[0].material = bus2Materials[4];
				bus2meshDoors[1].material = bus2Materials[4];
				bus2meshDoors[2].material = bus2Materials[4];
				bus2meshDoors[3].material = bus2Materials[4];
			}
			
		
		
		
		// Wheels
			if (Constants.LastTyre == 0) 
			{
				// Bus 2 wheels use the same LastTyre lookup as bus 1, reading only bus2Wheels and
				// bus2WheelMaterials.
				bus2Wheels[0].material = bus2WheelMaterials[0];
				bus2Wheels[1].material = bus2WheelMaterials[0];
				bus2Wheels[2].material = bus2WheelMaterials[0];
				bus2Wheels[3].material = bus2WheelMaterials[0];
			}
			
			if (Constants.LastTyre == 1) 
			{
				bus2Wheels[0].material = bus2WheelMaterials[1];
				bus2Wheels[1].material = bus2WheelMaterials[1];
				bus2Wheels[2].material = bus2WheelMaterials[1];
				bus2Wheels[3].material = bus2WheelMaterials[1];
			}
			
			if (Constants.LastTyre == 2) 
			{
				bus2Wheels[0].material = bus2WheelMaterials[2];
				bus2Wheels[1].material = bus2WheelMaterials[2];
				bus2Wheels[2].material = bus2WheelMaterials[2];
				bus2Wheels[3].material = bus2WheelMaterials[2];
			}
			
			if (Constants.LastTyre == 3) 
			{
				bus2Wheels[0].material = bus2WheelMaterials[3];
				bus2Wheels[1].material = bus2WheelMaterials[3];
				bus2Wheels[2].material = bus2WheelMaterials[3];
				bus2Wheels[3].material = bus2WheelMaterials[3];
			}
			
			if (Constants.LastTyre == 4) 
			{
				bus2Wheels[0].material = bus2WheelMaterials[4];
				bus2Wheels[1].material = bus2WheelMaterials[4];
				bus2Wheels[2].material = bus2WheelMaterials[4];
				bus2Wheels[3].material = bus2WheelMaterials[4];
			}
			
			
			
		}

		
		//for Bus 3
		if (Constants.currentVehicle == 2)
		{
			// Third bus: same flow as the first, but the paint lookup writes five renderers
			// instead of seven.
			print(Constants.currentVehicle);
			if (Constants.Lastcolor == 0) 
			{
				// Lastcolor 0 sends bus3Materials[0] to bus3mesh[0] through bus3mesh[4]; the other
				// paint blocks differ only in the material index.
				bus3mesh[0].material = bus3Materials[0];
				bus3mesh[1].material = bus3Materials[0];
				bus3mesh[2].material = bus3Materials[0];
				bus3mesh[3].material = bus3Materials[0];
				bus3mesh[4].material = bus3Materials[0];
				
				
			}
			
			if (Constants.Lastcolor == 1) 
			{
				bus3mesh[0].material = bus3Materials[1];
				bus3mesh[1].material = bus3Materials[1];
				bus3mesh[2].material = bus3Materials[1];
				bus3mesh[3].material = bus3Materials[1];
				bus3mesh[4].material = bus3Materials[1];
				
				
			}
			
			if (Constants.Lastcolor == 2) 
			{
				bus3mesh[0].material = bus3Materials[2];
				bus3mesh[1].material = bus3Materials[2];
				bus3mesh[2].material = bus3Materials[2];
				bus3mesh[3].material = bus3Materials[2];
				bus3mesh[4].material = bus3Materials[2];
				
			}
			
			if (Constants.Lastcolor == 3) 
			{
				bus3mesh[0].material = bus3Materials[3];
				bus3mesh[1].material = bus3Materials[3];
				bus3mesh[2].material = bus3Materials[3];
				bus3mesh[3].material = bus3Materials[3];
				bus3mesh[4].material = bus3Materials[3];
				
			}
			
			if (Constants.Lastcolor == 4) 
			{
				bus3mesh[0].material = bus3Materials[4];
				bus3mesh[1].material = bus3Materials[4];
				bus3mesh[2].material = bus3Materials[4];
				bus3mesh[3].material = bus3Materials[4];
				bus3mesh[4].material = bus3Materials[4];
				
			}
			
		
		// Wheels
			if (Constants.LastTyre == 0) 
			{
				// Tyre lookup for the third bus; for example, LastTyre 4 puts
				// bus3WheelMaterials[4] on all four wheels.
				bus3Wheels[0].material = bus3WheelMaterials[0];
				bus3Wheels[1].material = bus3WheelMaterials[0];
				bus3Wheels[2].material = bus3WheelMaterials[0];
				bus3Wheels[3].material = bus3WheelMaterials[0];
			}
			
			if (Constants.LastTyre == 1) 
			{
				bus3Wheels[0].material = bus3WheelMaterials[1];
				bus3Wheels[1].material = bus3WheelMaterials[1];
				bus3Wheels[2].material = bus3WheelMaterials[1];
				bus3Wheels[3].material = bus3WheelMaterials[1];
			}
			
			if (Constants.LastTyre == 2) 
			{
				bus3Wheels[0].material = bus3WheelMaterials[2];
				bus3Wheels[1].material = bus3WheelMaterials[2];
				bus3Wheels[2].material = bus3WheelMaterials[2];
				bus3Wheels[3].material = bus3WheelMaterials[2];
			}
			
			if (Constants.LastTyre == 3) 
			{
				bus3Wheels[0].material = bus3WheelMaterials[3];
				bus3Wheels[1].material = bus3WheelMaterials[3];
				bus3Wheels[2].material = bus3WheelMaterials[3];
				bus3Wheels[3].material = bus3WheelMaterials[3];
			}
			
			if (Constants.LastTyre == 4) 
			{
				bus3Wheels[0].material = bus3WheelMaterials[4];
				bus3Wheels[1].material = bus3WheelMaterials[4];
				bus3Wheels[2].material = bus3WheelMaterials[4];
				bus3Wheels[3].material = bus3WheelMaterials[4];
			}
			
		}
		
		//for Bus 4
		if (Constants.currentVehicle == 3) 
		{
			// Fourth bus: same flow and array sizes as the third.
			print(Constants.currentVehicle);
			if (Constants.Lastcolor == 0) 
			{
				// Lastcolor 0 sends bus4Materials[0] to all five body renderers of the fourth bus.
				bus4mesh[0].material = bus4Materials[0];
				bus4mesh[1].material = bus4Materials[0];
				bus4mesh[2].material = bus4Materials[0];
				bus4mesh[3].material = bus4Materials[0];
				bus4mesh[4].material = bus4Materials[0];
				
			}
			
			if (Constants.Lastcolor == 1) 
			{
				bus4mesh[0].material = bus4Materials[1];
				bus4mesh[1].material = bus4Materials[1];
				bus4mesh[2].material = bus4Materials[1];
				bus4mesh[3].material = bus4Materials[1];
				bus4mesh[4].material = bus4Materials[1];
				
				
			}
			
			if (Constants.Lastcolor == 2) 
			{
				bus4mesh[0].material = bus4Materials[2];
				bus4mesh[1].material = bus4Materials[2];
				bus4mesh[2].material = bus4Materials[2];
				bus4mesh[3].material = bus4Materials[2];
				bus4mesh[4].material = bus4Materials[2];
				
			}
			
			if (Constants.Lastcolor == 3) 
			{
				bus4mesh[0].material = bus4Materials[3];
				bus4mesh[1].material = bus4Materials[3];
				bus4mesh[2].material = bus4Materials[3];
				bus4mesh[3].material = bus4Materials[3];
				bus4mesh[4].material = bus4Materials[3];
				
			}
			
			if (Constants.Lastcolor == 4) 
			{
				bus4mesh[0].material = bus4Materials[4];
				bus4mesh[1].material = bus4Materials[4];
				bus4mesh[2].material = bus4Materials[4];
				bus4mesh[3].material = bus4Materials[4];
				bus4mesh[4].material = bus4Materials[4];
				
			}
			
		
		// Wheels
			if (Constants.LastTyre == 0) 
			{
				// Tyre lookup for the fourth bus, four wheels from bus4WheelMaterials[LastTyre].
				bus4Wheels[0].material = bus4WheelMaterials[0];
				bus4Wheels[1].material = bus4WheelMaterials[0];
				bus4Wheels[2].material = bus4WheelMaterials[0];
				bus4Wheels[3].material = bus4WheelMaterials[0];
			}
			
			if (Constants.LastTyre == 1) 
			{
				bus4Wheels[0].material = bus4WheelMaterials[1];
				bus4Wheels[1].material = bus4WheelMaterials[1];
				bus4Wheels[2].material = bus4WheelMaterials[1];
				bus4Wheels[3].material = bus4WheelMaterials[1];
			}
			
			if (Constants.LastTyre == 2) 
			{
				bus4Wheels[0].material = bus4WheelMaterials[2];
				bus4Wheels[1].material = bus4WheelMaterials[2];
				bus4Wheels[2].material = bus4WheelMaterials[2];
				bus4Wheels[3].material = bus4WheelMaterials[2];
			}
			
			if (Constants.LastTyre == 3) 
			{
				bus4Wheels[0].material = bus4WheelMaterials[3];
				bus4Wheels[1].material = bus4WheelMaterials[3];
				bus4Wheels[2].material = bus4WheelMaterials[3];
				bus4Wheels[3].material = bus4WheelMaterials[3];
			}
			
			if (Constants.LastTyre == 4) 
			{
				bus4Wheels[0].material = bus4WheelMaterials[4];
				bus4Wheels[1].material = bus4WheelMaterials[4];
				bus4Wheels[2].material = bus4WheelMaterials[4];
				bus4Wheels[3].material = bus4WheelMaterials[4];
			}
			
		}
		
		
		
	}
	
	/// <summary>
	/// Empty, so changes to Lastcolor, LastTyre or currentVehicle after Start are not shown until
	/// the scene starts again.
	/// </summary>
	void Update() {
	
	}
}
