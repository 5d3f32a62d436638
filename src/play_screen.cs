using UnityEngine;

//the gameplay's play screen, beside store1
public class play_screen : MonoBehaviour {

    public GameObject loading_panel;

    //the uGUI store panel
    public GameObject store_panel;

    //opens store1 with fresh counts
    public void store_btn_pressed()
    {
        store1 store = gameObject.GetComponent<store1>();
        store.is_store_selected = true;
        store.get_count_of_items();
    }

    //sent by store1's play button: starts the game through the loading panel
    void start_play()
    {
        loading_panel.SetActive(true);
        loading_panel.SendMessage("start_loading", "1");
    }

    //sent by store1 after a count changes in gameplay
    void refresh_values()
    {
        store_item_controller controller = FindObjectOfType(typeof(store_item_controller)) as store_item_controller;
        controller.calculate_variable_values();
    }

    //opens the uGUI store, which returns here
    public void ui_store_btn_pressed()
    {
        store_panel.SetActive(true);
        store_panel.SendMessage("set_prev_panel", gameObject);
        gameObject.SetActive(false);
    }
}
