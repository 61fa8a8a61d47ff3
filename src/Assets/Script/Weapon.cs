/*
 * Launch moves the single missile object here and activates it, unless canFire is false.
 */
using UnityEngine;

public class Weapon : MonoBehaviour
{
    public bool canFire = true;
    public GameObject missile;

    public void Launch()
    {
        if (canFire)
        {
            missile.transform.position = transform.position;
            missile.SetActive(true);
        }
    }
}
