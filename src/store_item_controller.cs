using UnityEngine;

//the gameplay scene's counts of medic packs and air strikes
public class store_item_controller : MonoBehaviour {

    public int medic_pack_count, air_strike_count;

    void Start () {
        calculate_variable_values();
    }

    //reloads the counts after a purchase
    public void calculate_variable_values()
    {
        medic_pack_count = PlayerPrefs.GetInt("medic_pack_count");
        air_strike_count = PlayerPrefs.GetInt("air_strike_count");
    }
}
