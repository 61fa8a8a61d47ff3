/*
 * Holds four object references; Awake stores the latest awakened instance in a static field.
 */
using UnityEngine;

public class MovingSolider : MonoBehaviour
{
    public static MovingSolider instance;
    public GameObject checkpoint;
    public GameObject checkpoint1;
    public GameObject rcc;
    public GameObject Rcc_Eqiup;

    void Awake()
    {
        instance = this;
    }
}
