/*
 * Stand-in for the bl_MiniMap plug-in (not its code): the minimap's icons are child objects of the
 * minimap at the world points they mark, and the hit effect is a child that shows for half a
 * second.
 */
using System.Collections;
using UnityEngine;

public class bl_MMItemInfo
{
    public Vector3 Position;

    public bl_MMItemInfo(Vector3 position) => Position = position;
}

public class bl_MiniMap : MonoBehaviour
{
    internal GameObject AddIcon(string name, Vector3 position)
    {
        var icon = new GameObject(name);
        icon.transform.parent = transform;
        icon.transform.position = position;
        return icon;
    }

    public void CreateNewItem(bl_MMItemInfo item) => AddIcon("Item", item.Position);

    public void DoHitEffect() => StartCoroutine(HitEffect(AddIcon("HitEffect", transform.position)));

    IEnumerator HitEffect(GameObject effect)
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(effect);
    }
}

public class bl_MMExampleManager : MonoBehaviour
{
    public bl_MiniMap GetActiveMiniMap => FindObjectOfType<bl_MiniMap>();
}

/// <summary>Puts an icon for its object on the scene's minimap when it starts.</summary>
public class bl_MiniMapItem : MonoBehaviour
{
    GameObject icon;

    void Start() => icon = FindObjectOfType<bl_MiniMap>().AddIcon(name, transform.position);

    public void DestroyItem(bool immediate) => Destroy(icon);
}
