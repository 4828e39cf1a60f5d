/*
 * Creates minimap markers at runtime: on Fire1 it casts a ray from the main camera through the
 * mouse and, if it hits a collider, asks the active minimap to create an item at the hit point.
 * Pressing H plays the minimap's hit effect.
 */
using UnityEngine;

public class bl_CreateItemExample : MonoBehaviour {

    bl_MMExampleManager exampler;
    bl_MiniMap MiniMap;
   
	void Start () {
        exampler = this.GetComponent<bl_MMExampleManager>();
        MiniMap = exampler.GetActiveMiniMap;
	}

	void Update () {
        // Stays null if the example manager had no active minimap at Start, and then all input is
        // ignored.
        if (MiniMap == null)
            return;

        if (Input.GetButtonDown("Fire1"))
        {
            CreateItem();
        }
        if (Input.GetKeyDown(KeyCode.H))
        {
            MiniMap.DoHitEffect();//Do Damage hit effect.
        }
    }

    void CreateItem()//Example for how to create items runtime
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if(Physics.Raycast(ray, out hit))
        {
            Debug.DrawLine(ray.origin, hit.point, Color.red);
            //instance a new bl_MMItemInfo constructor
            bl_MMItemInfo newItem = new bl_MMItemInfo(hit.point);
            //Create the item.
            MiniMap.CreateNewItem(newItem);
            
        }
    }
}
