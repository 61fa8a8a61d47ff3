/*
 * Has no data; Awake only stores itself as the static instance.
 */
using UnityEngine;

public class Movecam : MonoBehaviour
{
    public static Movecam instance;

    void Awake()
    {
        instance = this;
    }
}
