/*
 * Each frame, unless StopShooting is set, fires this object's Weapon.
 */
using UnityEngine;

public class Targetshoot : MonoBehaviour
{
    public bool StopShooting;

    void Update()
    {
        if (!StopShooting)
        {
            GetComponent<Weapon>().Launch();
        }
    }
}
