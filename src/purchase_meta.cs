using UnityEngine;

//what a store buy button sells and for how much
public class purchase_meta : MonoBehaviour {

    public int number_of_items;
    public int price;
}
