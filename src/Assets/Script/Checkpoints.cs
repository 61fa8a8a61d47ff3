/*
 * Holds checkpoint objects; Awake stores itself as the static instance.
 */
using UnityEngine;

public class Checkpoints : MonoBehaviour
{
    public static Checkpoints instance;
    public GameObject[] checkkpoints;

    void Awake()
    {
        instance = this;
    }
}
