/*
 * Holds explosion, body and texture references; Awake stores itself statically.
 */
using UnityEngine;

public class Mines : MonoBehaviour
{
    public static Mines instance;
    public GameObject explosion;
    public GameObject body;
    public Texture explose;

    void Awake()
    {
        instance = this;
    }
}
