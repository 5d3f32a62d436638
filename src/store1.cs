using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Draws the store with immediate-mode GUI while is_store_selected is true and pauses the game
/// meanwhile. Purchases are written to PlayerPrefs at once.
/// </summary>
public class store1 : MonoBehaviour {

    //typical unity defined style sheet for the store
    [Header("*************")]
    [Header("Scripts_InScene")]
    [Header("*************")]
    public GUISkin skin;


    //drawing variables
    [Header("*************")]
    [Header("Store_Main")]
    [Header("*************")]
    public Texture2D store_bg;
    public Rect store_bgR;

    public Rect total_coins_labelR;



    /// <summary>
    /// Rects are laid out for 1280x800 and scaled to the real screen in OnGUI.
    /// </summary>
    private float native_width = 1280, native_height = 800;

    //determines when the screen is displayed
    public bool is_store_selected;

    //determines when the playscreen is the one openeing the store screen
    public bool is_game_play;

    //play button which does nothing if the game is not played from the store
    public GUIStyle play_btn;
    public Rect play_btnR;

    //meditpack buy option BUY 1x, BUY 3x, BUY 5x 
    public GUIStyle[] medi_pack_screen_btn;

    //same as above but for air strikes
    public GUIStyle[] air_strike_screen_btn;

    //button r
    public Rect[] medi_pack_screen_btnR, air_strike_screen_btnR;

    //label r
    public Rect medi_pack_labelR, air_strike_labelR;

    //buy the armours available for buy
    public GUIStyle armour_btn;

    public Rect armour_btnR;

    //back button
    public GUIStyle back_btn;
    public Rect back_btnR;

    //this screen is displayed if the user doesnt have enough money to buy a thing
    [Header("*************")]
    [Header("Not_enough_Coin")]
    [Header("*************")]
    public Texture2D not_coin_main_bg;
    public Rect not_coin_main_bgR = new Rect(0, 0, 1280, 800);


    //same as above
    public Texture2D not_coin_bg;
    public Rect not_coin_bgR;
    public GUIStyle ok_btn;
    public Rect ok_btnR;

    //total amount of coins collected
    int total_coins;

    //logic variables
    bool called, show_not_enough_prompt, show_money_deals;

    //current value of the medic packs
    int total_medi_pack, total_air_strike_pack;

    //selected shield
    int shield_selected;

    //armour type equipped
    int armour_type_equipped;

    //hard coded price of medic packs
    int[] medi_prices = { 500, 800, 1000 };
    int[] medi_pack_deal = { 1, 3, 5 };

    //hard coded price of air_strikes
    int[] air_strike_prices = { 500, 800, 1000 };
    int[] air_strike_pack_deal = { 1, 3, 5 };

    //hiding the store and setting the default values
    void Awake()
    {
        
        is_store_selected = false;
        // Defaults are written in Awake so that Start here, and Start in other scripts, read keys
        // that already exist.
        set_player_prefs();
    }
	// Use this for initialization
	void Start ()
    {
        armour_type_equipped = PlayerPrefs.GetInt("armour_selected");
        get_count_of_items();
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void OnGUI()
    {
       //checking if the store menu is selected
        if (is_store_selected)
        {
            //some standard methods to change default screen space to fit the lesser screen space
            float rx = Screen.width / native_width;
            float ry = Screen.height / native_height;
            // Scales the layout per axis. For example, 1920x1080 gives rx 1.5 and ry 1.35, so the
            // layout stretches instead of letterboxing.
            GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

            //pausing the game
            if (!called)
            {
                Time.timeScale = 0;
                called = true;
            }
            if (!show_not_enough_prompt)
            {

                //drawing the main menu screen
                GUI.DrawTexture(store_bgR, store_bg);
                // skin.customStyles must hold at least 12 entries, since indexes 8 and 11 are
                // used.
                GUI.Label(total_coins_labelR, total_coins.ToString(), skin.customStyles[8]);

                //the play button
                if (!is_game_play)
                {
                    if (GUI.Button(play_btnR, string.Empty, play_btn))
                    {
                        Time.timeScale = 1;
                        is_store_selected = false;


                        //send playscreen to say that start game
                        gameObject.SendMessage("start_play");
                    }
                }

                //back button which renders this screen inactive
                if (GUI.Button(back_btnR, string.Empty, back_btn))
                {
                    Time.timeScale = 1;
                    is_store_selected = false;
                    // so that the next opening pauses again
                    called = false;
                }





                //for loop to draw and determine all the medikits button
                for (int i = 0; i < medi_pack_screen_btnR.Length; i++)
                {
                    if (GUI.Button(medi_pack_screen_btnR[i], string.Empty, medi_pack_screen_btn[i]))
                    {
                        // Index i pairs a pack with its price: 1 for 500, 3 for 800, 5 for 1000.
                        buy_medic_pack(medi_pack_deal[i], medi_prices[i]);
                    }
                    GUI.Label(medi_pack_screen_btnR[i], medi_prices[i].ToString(), skin.customStyles[11]);
                }

                //for loop to draw and determine all the air_strike buttons
                for (int i = 0; i < air_strike_screen_btnR.Length; i++)
                {
                    if (GUI.Button(air_strike_screen_btnR[i], string.Empty, air_strike_screen_btn[i]))
                    {
                        buy_air_strike_pack(air_strike_pack_deal[i], air_strike_prices[i]);
                    }
                    GUI.Label(air_strike_screen_btnR[i], air_strike_prices[i].ToString(), skin.customStyles[11]);
                }

            }

            //if not enough coins
            if (show_not_enough_prompt)
            {
                GUI.DrawTexture(not_coin_main_bgR, not_coin_main_bg);
                GUI.DrawTexture(not_coin_bgR, not_coin_bg);
                if (GUI.Button(ok_btnR, string.Empty, ok_btn))
                {
                    show_not_enough_prompt = false;
                }
            }
        }
    }
    //sets the default values of the stored items
    void set_player_prefs()
    {
        if (!PlayerPrefs.HasKey("total_coins"))
        {
            PlayerPrefs.SetInt("total_coins", 0);
        }
        if (!PlayerPrefs.HasKey("air_strike_count"))
        {
            // New players start with one air strike and one medkit.
            PlayerPrefs.SetInt("air_strike_count", 1);
        }
        if (!PlayerPrefs.HasKey("medic_pack_count"))
        {
            PlayerPrefs.SetInt("medic_pack_count", 1);
        }
        if (!PlayerPrefs.HasKey("armour_selected"))
        {
            // This stays -1 until buy_armour_pack in store_selection stores 0.
            PlayerPrefs.SetInt("armour_selected", -1);
        }
        if (!PlayerPrefs.HasKey("armour_equipped"))
        {
            PlayerPrefs.SetInt("armour_equipped", 0);
        }
    }

    //get count of the items from the playerprefs file
    public void get_count_of_items()
    {
        total_coins = PlayerPrefs.GetInt("total_coins");

         total_medi_pack = PlayerPrefs.GetInt("medic_pack_count");
         total_air_strike_pack = PlayerPrefs.GetInt("air_strike_count");

         //send a message only if it is a game_play part where medic and air strcike has to be updated
         if (is_game_play)
         {
             gameObject.SendMessage("refresh_values");
         }
    }

    //method that buys the medi packs
    public void buy_medic_pack(int medic_count, int current_price)
    {
        // The check uses the cached total_coins from the last get_count_of_items.
        if (total_coins >= current_price)
        {
            total_coins = total_coins - current_price;
            // Coins are saved before packs. get_count_of_items then reloads both from PlayerPrefs
            // so the cached values match storage.
            PlayerPrefs.SetInt("total_coins", total_coins);

            total_medi_pack = total_medi_pack + medic_count;
            PlayerPrefs.SetInt("medic_pack_count", total_medi_pack);

            get_count_of_items();
        }
        else
        {
            // Nothing is deducted on failure. The flag swaps the store view for the prompt on the
            // next OnGUI pass.
            show_not_enough_prompt = true;
        }
    }

    //method that buys the air_strike packs
    public void buy_air_strike_pack(int air_strike_count, int current_price)
    {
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
            show_not_enough_prompt = true;
        }

    }
}
