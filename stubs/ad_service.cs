// Stand-in for the ad service, which is not rebuilt: shows no ad, and its billing always answers unpaid.
using UnityEngine;

public class ad_service : MonoBehaviour {

    public void start_ad()
    {
        Debug.Log("ad shown");
    }

    public void buy_remove_ads()
    {
        Debug.Log("remove ads: the purchase did not go through, ads stay");
    }
}
