// Stand-in for UGUI MiniMap, a Unity asset that is not here: the map's target, and its items, which
// DestroyItem takes off the map.
using UnityEngine;

public class bl_MiniMap : MonoBehaviour
{
    public GameObject m_Target;
}

public class bl_MiniMapItem : MonoBehaviour
{
    public void DestroyItem(bool immediate)
    {
        Destroy(this);
    }
}
