/*
 * Holds pause, fail and button panels; Awake stores itself statically.
 */
using UnityEngine;

public class UI : MonoBehaviour
{
    public static UI instance;
    public GameObject PausePanel;
    public GameObject FailPanel;
    public GameObject UIButtons;

    void Awake()
    {
        instance = this;
    }
}
