// Stand-in for the ad service's manager, which is not here: it shows no ads, and only records whether
// the banner is shown.
using UnityEngine;

public class AdsManager : MonoBehaviour
{
    public static AdsManager Instance;
    public bool bannerShown = true;

    void Awake()
    {
        Instance = this;
    }

    public void HideBanner()
    {
        bannerShown = false;
    }
}
