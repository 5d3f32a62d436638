using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// uGUI store panel. While a Player-tagged object exists it pauses time while enabled and returns
/// to the previous panel. Otherwise it leads to the weapon selection or loading panel.
/// </summary>
public class store_selection : MonoBehaviour {

 
    //the panels for weapons and necessary item selection panel
    public GameObject weapon_sel_panel, nec_panel;



    //references to the panel gameobjects
    public GameObject loading_panel;

    //checks if the game play screen is x activate or not
    bool is_game_play;

    //total coins collected
    int total_coins;

    // total medic packs collected
    int total_medi_pack;

    //total air strike packs collected
    int total_air_strike_pack;

    //reference to the prev_panel that is stored
    GameObject prev_panel;


    //reference to the prev_panel that is stored
    GameObject prev_panel_for_header;



    //button control of inventory into sets of three
    public GameObject[] buttons_medikit_buy;
    public GameObject[] prices_medikits_fields;

    //button control of air_strike_pack into sets of three
    public GameObject[] buttons_airstrike_buy;
    public GameObject[] prices_airstike_fields;

    //button control of armour_system
    public GameObject[] main_btns;
    public GameObject[] panels;

    //logic
    int value_of_min_max = 1;
    int value_of_min_max_airstike= 1;
	// Use this for initialization
	void Start () {

        //determinig if the game play is currently running in the screen
        if (GameObject.FindGameObjectWithTag("Player") != null)
        {
            is_game_play = true;
        }

        //gets the coin_count
        get_count_of_items();

        //determining the pausing is to happen in the screen
        if (is_game_play)
        {
            Time.timeScale = 0;
        }

        // Tab 1 opens at start, so panels and main_btns need at least two entries.
        panels[1].SetActive(true);
        main_btns[1].GetComponent<Image>().color = Color.red;

	}

    //fires when the screen is rendered active
    void OnEnable()
    {
        if (is_game_play)
        {
            Time.timeScale = 0;
        }

        get_count_of_items();
    }

    //fires when the screen is rendered inactive
    void OnDisable()
    {
        //resume the game 
        Time.timeScale = 1;
    }


    //method that fires when play is pressed
    public void play_btn_pressed()
    {

        if (is_game_play)
        {
            //is game play is active, detrermine if game is ended  or not
            GameManager gameManager = FindObjectOfType(typeof(GameManager)) as GameManager;
            bool game_is_ended = gameManager.is_game_ended();

            if (game_is_ended)
            {
                //set this panel as inactive ad request the load_screen to asynchronously load the screen to fade in
                this.gameObject.SetActive(false);
                // loading_panel is activated before SendMessage, since Unity does not deliver
                // messages to inactive objects.
                loading_panel.SetActive(true);
                loading_panel.SendMessage("start_loading_loaded");
            }
            else
            {
                //else just set the play screen as active again and turn off this screeen
                prev_panel.SetActive(true);
                this.gameObject.SetActive(false);
            }


        }
        else
        {
            //else if the store is called from play_screen, just turn  of this screen and set the loading screen to be active
            //also send the message with the type scene_number to determine which scene to load if the player is already playing
            loading_panel.SetActive(true);
            loading_panel.SendMessage("start_loading", "1");
            this.gameObject.SetActive(false);

        }


        //send message to say click for button click feedback
        Camera.main.SendMessage("Click");
    }

    //attached to the buy_medickit_packs
    public void buy_medic_pack(GameObject obj_clicked)
    {
        //getting the reference to both price and number_of items from the gameobject clicked
        purchase_meta meta = obj_clicked.GetComponent<purchase_meta>();
        // The clicked button must carry a purchase_meta component holding item count and price.
        int medic_count = meta.number_of_items;
        int current_price = meta.price;

        //getting latest coin_count
        total_coins = PlayerPrefs.GetInt("total_coins");
        // total_coins is re-read above, so coins changed elsewhere are counted. The pack count
        // comes from the last get_count_of_items.
        if (total_coins >= current_price)
        {
            //check if item can be bought, if so reduce coins and set player prefs and call get_count_item
            total_coins = total_coins - current_price;
            PlayerPrefs.SetInt("total_coins", total_coins);

            total_medi_pack = total_medi_pack + medic_count;
            PlayerPrefs.SetInt("medic_pack_count", total_medi_pack);

            get_count_of_items();
        }
        else
        {
            //if the coins are not available show the necessary coins panel and send this pack information to prev_panel variable
            nec_panel.SetActive(true);
            // nec_panel is activated first so it receives set_prev_panel with this panel as its
            // return target.
            nec_panel.SendMessage("set_prev_panel", this.gameObject);
        }

        //send message that a button is click to play the feedback sound
        Camera.main.SendMessage("Click");
    }


    //same as above, for the air strike packs
    public void buy_air_strike_pack(GameObject obj_clicked)
    {

        purchase_meta meta = obj_clicked.GetComponent<purchase_meta>();
        int air_strike_count = meta.number_of_items;
        int current_price = meta.price;

        total_coins = PlayerPrefs.GetInt("total_coins");
        if (total_coins >= current_price)
        {

            total_coins = total_coins - current_price;
            PlayerPrefs.SetInt("total_coins", total_coins);
            total_air_strike_pack = total_air_strike_pack + air_strike_count;
            PlayerPrefs.SetInt("air_strike_count", total_air_strike_pack);
            get_count_of_items();
        }
        else
        {
            nec_panel.SetActive(true);
            nec_panel.SendMessage("set_prev_panel", this.gameObject);
        }
        Camera.main.SendMessage("Click");
    }


    //method to buy armour handles a lot of things like setting equipped to one
    public void buy_armour_pack(GameObject obj_clicked)
    {

        purchase_meta meta = obj_clicked.GetComponent<purchase_meta>();

        //just setting armour type selected to one as only one armour type is available
        int armour_selected = 0;
        int current_price = meta.price;

      
        // Unlike the pack purchases, coins are not re-read here. The check uses total_coins from
        // the last get_count_of_items.
        if (total_coins >= current_price)
        {

            total_coins = total_coins - current_price;
            PlayerPrefs.SetInt("total_coins", total_coins);
            PlayerPrefs.SetInt("armour_selected", armour_selected);
            // A purchase always stores armour 0 as selected and marks it equipped.
            PlayerPrefs.SetInt("armour_equipped", 1);

            get_count_of_items();
        }
        else
        {
            //if the coins are not available show the necessary coins panel and send this pack information to prev_panel variable
            nec_panel.SetActive(true);
            nec_panel.SendMessage("set_prev_panel", this.gameObject);
        }
        Camera.main.SendMessage("Click");
    }

    //methos to called when automtically back button is hit
    public void back_pressed()
    {
        if (is_game_play)
        {
            //if game is currently played, then we just have to set the prev_screen as active and this screen as inactive
            //the prev_screen will be play_screen only
            prev_panel.SetActive(true);
            this.gameObject.SetActive(false);
        }
        else if (prev_panel_for_header != null)
        {


            // If the header panel is already active, only this panel closes, and no click sound is
            // sent in that branch.
            if (prev_panel_for_header.activeInHierarchy)
            {
                prev_panel_for_header.SetActive(true);
                this.gameObject.SetActive(false);
            }
            else
            {
                //otherwise go back to the weapon selection panel
                weapon_sel_panel.SetActive(true);
                this.gameObject.SetActive(false);
                Camera.main.SendMessage("Click");
            }
        }
        else
        {
            //otherwise the weapon selection panel is supposed to be active
            weapon_sel_panel.SetActive(true);
            this.gameObject.SetActive(false);
            Camera.main.SendMessage("Click");
        }
    }

    //simple mehod to collect player_prefs from, to local variables
    public void get_count_of_items()
    {
        total_coins = PlayerPrefs.GetInt("total_coins");
        total_medi_pack = PlayerPrefs.GetInt("medic_pack_count");
        total_air_strike_pack = PlayerPrefs.GetInt("air_strike_count");
        // FindObjectsOfType returns only active objects. Inactive counters refresh through their
        // own OnEnable.
        show_values[] show_value_objs = FindObjectsOfType(typeof(show_values)) as show_values[];

        foreach (show_values show_value_obj in show_value_objs)
        {
            show_value_obj.show();
        }

        //if is game play present, the then send a recalculate variable method which sets the local variables of the game as the new ones
        //a UI is also refreshed
        if (is_game_play)
        {

            // In gameplay a store_item_controller must be in the scene.
            store_item_controller controller = FindObjectOfType(typeof(store_item_controller)) as store_item_controller;
            controller.calculate_variable_values();
        }
    }

    //method that is called to set the prev_screen parameter
    public void set_prev_panel(GameObject obj)
    {
        prev_panel = obj;
    }

    //method that is called to set the prev_screen parameter
    public void prev_panel_rec(GameObject obj)
    {
        prev_panel_for_header = obj;
    }

    //method that is used to loop the medikit fields ex, X1, X2, X3
    public void plus_medikit(Text obj)
    {
        // Cycles 1, 2, 3, 1, and the tiers are labelled x1, x3, x5.
        value_of_min_max = value_of_min_max + 1;
        if (value_of_min_max > 3)
        {
            value_of_min_max = 1;
        }

        if(value_of_min_max == 1)
        {
            obj.text = "x1";
        }
        if (value_of_min_max == 2)
        {
            obj.text = "x3";
        }
        if (value_of_min_max == 3)
        {
            obj.text = "x5";
        }

        //setting all the other buttons to disabled as only one pack of medikit can be bought per time
        foreach (GameObject temp in buttons_medikit_buy)
        {
            temp.SetActive(false);
        }
        //turn off others even though it doesent make sense to show
        foreach (GameObject temp in prices_medikits_fields)
        {
            temp.SetActive(false);
        }
        // Indexes 1 to 3 are used and index 0 is never shown here, so each array needs at least
        // four entries.
        buttons_medikit_buy[value_of_min_max].SetActive(true);
        prices_medikits_fields[value_of_min_max].SetActive(true);
    }
    //does the exact reverse as above
    public void minize_medikit(Text obj)
    {
        // Steps down and wraps from 1 to 3.
        value_of_min_max = value_of_min_max - 1;
        if (value_of_min_max < 1)
        {
            value_of_min_max = 3;
        }

        if (value_of_min_max == 1)
        {
            obj.text = "x1";
        }
        if (value_of_min_max == 2)
        {
            obj.text = "x3";
        }
        if (value_of_min_max == 3)
        {
            obj.text = "x5";
        }
        foreach (GameObject temp in buttons_medikit_buy)
        {
            temp.SetActive(false);
        }
        foreach (GameObject temp in prices_medikits_fields)
        {
            temp.SetActive(false);
        }
        buttons_medikit_buy[value_of_min_max].SetActive(true);
        prices_medikits_fields[value_of_min_max].SetActive(true);
    }

    //implementation same as medikit fields
    public void plus_airstrike(Text obj)
    {
        // Same cycle and array sizes as the medikit tier, with its own counter so the two
        // selectors change independently.
        value_of_min_max_airstike = value_of_min_max_airstike + 1;
        if (value_of_min_max_airstike > 3)
        {
            value_of_min_max_airstike = 1;
        }

        if (value_of_min_max_airstike == 1)
        {
            obj.text = "x1";
        }
        if (value_of_min_max_airstike == 2)
        {
            obj.text = "x3";
        }
        if (value_of_min_max_airstike == 3)
        {
            obj.text = "x5";
        }
        foreach (GameObject temp in buttons_airstrike_buy)
        {
            temp.SetActive(false);
        }
        foreach (GameObject temp in prices_airstike_fields)
        {
            temp.SetActive(false);
        }

        buttons_airstrike_buy[value_of_min_max_airstike].SetActive(true);
        prices_airstike_fields[value_of_min_max_airstike].SetActive(true);
    }

    //mplementation same as medikit fields
    public void minize_airstike(Text obj)
    {
        value_of_min_max_airstike = value_of_min_max_airstike - 1;
        if (value_of_min_max_airstike < 1)
        {
            value_of_min_max_airstike = 3;
        }

        if (value_of_min_max_airstike == 1)
        {
            obj.text = "x1";
        }
        if (value_of_min_max_airstike == 2)
        {
            obj.text = "x3";
        }
        if (value_of_min_max_airstike == 3)
        {
            obj.text = "x5";
        }

        foreach (GameObject temp in buttons_airstrike_buy)
        {
            temp.SetActive(false);
        }
        foreach (GameObject temp in prices_airstike_fields)
        {

            temp.SetActive(false);
        }

        buttons_airstrike_buy[value_of_min_max_airstike].SetActive(true);
        prices_airstike_fields[value_of_min_max_airstike].SetActive(true);
    }


    //this is a control mechanism to implement multiple screens in this same screen using custom buttons
    public void open_panel(int temp)
    {

        // All tabs are reset to white and all panels hidden first, so exactly one panel shows with
        // its tab red. temp must be a valid index in both arrays.
        foreach (GameObject temp_main_btns in main_btns)
        {
            temp_main_btns.GetComponent<Image>().color = Color.white;
        }

        foreach (GameObject temp_panels in panels)
        {
            temp_panels.SetActive(false);
        }

        panels[temp].SetActive(true);
        main_btns[temp].GetComponent<Image>().color = Color.red;


    }
}
