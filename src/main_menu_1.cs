/*
 * Drives the main menu scene: its public methods are UI button handlers that switch which panel is
 * active, persist choices to PlayerPrefs and forward some of them to other components. Start seeds
 * default PlayerPrefs and then reads them back to set the mute state and button highlights. The
 * static mission_no is set by mission_btn_pressed and later read by level_btn_pressed to build a
 * global level index. Ad requests go through the object tagged "ads_obj", looked up in Start or on
 * demand, and are sent by message name.
 */
using UnityEngine;
using UnityEngine.UI;

public class main_menu_1 : MonoBehaviour {
	/// <summary>
	/// True means muted; mirrors the "Music" pref, where "yes" means muted.
	/// </summary>
	bool isMusicMute;
	bool isSoundMute;

	public GameObject level_selection_panel;	
	public GameObject setting_menu_panel;
	public GameObject main_menu_panel;
	public GameObject mission_selection_panel;
	public GameObject Weapon_Selection;
	public GameObject rate_us_panel;	
	public GameObject adv_panel;
	public GameObject languages_panel;
	public GameObject share_panel;
	public GameObject not_enough_panel;
	public GameObject store_panel;

	public GameObject close_btn;
	public GameObject want_to_rate;
	public GameObject[] settings_music_btn;
	public GameObject[] settings_sound_btn;

	int levels_unlocked = 1;
	/// <summary>
	/// Static, so it keeps the last chosen mission across instances of this component.
	/// </summary>
	public static int mission_no = 0;
	int level_no;
	GameObject ads_obj;
	/// <summary>
	/// Makes exit offer the rate question at most once per instance.
	/// </summary>
	bool once;

	public GameObject env_obj;
	void Awake() {
	}

	// Use this for initialization
	void Start ()
    {	
		// Must run first so the reads below find a stored value for every key.
		set_player_prefs();

		main_menu_panel.SetActive (true);

		if (!PlayerPrefs.HasKey ("yes_no_rate_us")) {
			PlayerPrefs.SetInt ("yes_no_rate_us", -1);
		}
		// Of each two-button pair, index 1 is highlighted red when muted and index 0 when not.
		if (PlayerPrefs.GetString ("Music") == "yes") {
			settings_music_btn [1].GetComponent<Image> ().color = Color.red;
			isMusicMute = true;
		} else {
			settings_music_btn [0].GetComponent<Image> ().color = Color.red;
			isMusicMute = false;
		}
		if (PlayerPrefs.GetString ("Sound") == "yes") {
			settings_sound_btn [1].GetComponent<Image> ().color = Color.red;
			isSoundMute = true;
		} else {
			settings_sound_btn [0].GetComponent<Image> ().color = Color.red;
			isSoundMute = false;
		}

		if (!PlayerPrefs.HasKey ("levels_unlocked")) {
			PlayerPrefs.SetInt ("levels_unlocked",1);
		}
		levels_unlocked = PlayerPrefs.GetInt ("levels_unlocked");

		// The static flag is cleared right away so the menu opens straight on weapon selection
		// only once per request.
		if (GameManager1.make_weapon_selection)
        {
			GameManager1.make_weapon_selection = false;

			main_menu_panel.SetActive (false);
			close_btn.SetActive (false);
			Weapon_Selection.SetActive (true);
		}

		if (GameObject.FindGameObjectWithTag ("ads_obj") != null)
        {
			ads_obj = GameObject.FindGameObjectWithTag ("ads_obj");
		}
		if (env_obj != null) {
			env_obj.SetActive (true);
		} else {
			Debug.Log ("main_menu env_obj is missing");
		}
		// Keeps the screen from dimming while the menu is open.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}

	public void play_btn_presssed ()
    {
		main_menu_panel.SetActive (false);
		adv_panel.SetActive (false);
		level_selection_panel.SetActive (true);

		Camera.main.SendMessage ("Click");
		close_btn.SetActive (false);
	}

	public void show_pop_up()
    {
		rate_us_panel.SetActive(true);
	}

	//Pop up functions
	public void yes_or_no (int temp)
    {
		if (temp==1)
        {
			want_to_rate.SetActive(false);
			// Stores 1 so exit later goes straight to the rate panel.
			PlayerPrefs.SetInt ("yes_no_rate_us", 1);
			 
			show_pop_up ();
		}
		else if (temp==0)
        {
			want_to_rate.SetActive(false);
			PlayerPrefs.SetInt ("yes_no_rate_us",0 );
			Application.Quit ();
		}
	}

	public void setting_btn_pressed ()
    {
		if (read_date.dev_release)
        {
			show_ads ();
		}
		main_menu_panel.SetActive (false);
		close_btn.SetActive (false);
		adv_panel.SetActive (true);
		setting_menu_panel.SetActive (true);
		Camera.main.SendMessage ("Click");
	}

	//exit btn
	public void exit ()
    {
		if (read_date.dev_release)
        {
			show_ads ();
		}
		// The order of checks matters. Once the rate link has been opened, the share panel is
		// always shown. With no answer yet (-1), the first exit asks the question. A second exit
		// with -1 falls through to the share panel, because the value is neither -1 on a first ask
		// nor 1.
		if (PlayerPrefs.GetInt ("rate_us_pressed") == 1)
        {
			share_panel.SetActive (true);
		}
        else if (!once && PlayerPrefs.GetInt ("yes_no_rate_us") == -1)
        {
			want_to_rate.SetActive (true);
			once = true;
		}
        else if (PlayerPrefs.GetInt ("yes_no_rate_us") == 1)
        {
			show_pop_up ();
		}
        else
        {
			share_panel.SetActive (true);
		}
	}

	//Rate us functions
	public void rate_us_btn_pressed ()
    {
		Application.OpenURL(links.rate_us_link);
		PlayerPrefs.SetInt ("rate_us_pressed",1);
		Camera.main.SendMessage("Click");
	}

	public void more_game_pressed ()
    {
		Application.OpenURL(links.more_games_link);

		Camera.main.SendMessage("Click");
	}

	public void mission_btn_pressed (int mission_no1)
    {
		// Kept for level_btn_pressed, which turns the per-mission level number into a global one.
		mission_no = mission_no1;
		level_selection_panel.SetActive (true);
		// Unlike the other handlers, this ad request is not gated by read_date.dev_release.
		show_ads ();
		Camera.main.SendMessage("Click");
	}

	public void back_of_mission_pressed()
    {
		close_btn.SetActive (true);
		main_menu_panel.SetActive (true);

		level_selection_panel.SetActive (false);
		adv_panel.SetActive (true);
		mission_selection_panel.SetActive (false);
		Camera.main.SendMessage("Click");

	}


	public void level_btn_pressed (int level_no_pressed)
    {
		
		level_no = level_no_pressed;
		// Each mission holds 30 levels, so mission 2, button 5 gives 5 + 2 * 30 = 65.
		level_no += mission_no * 30;

		GameManager.level_no = level_no;
		level_selection_panel.SetActive (false);
		if (read_date.dev_release)
        {
			show_ads ();
		}
		Weapon_Selection.SetActive (true);
		Camera.main.SendMessage("Click");
	}

	public void back_of_level_selection_pressed()
    {
		level_selection_panel.SetActive (false);
		main_menu_panel.SetActive (true);
		Camera.main.SendMessage("Click");
	}



	//settings window:
	public void music_clicked (GameObject button_clicked)
    {
		settings_music_btn [0].GetComponent<Image>().color  = Color.white;
		settings_music_btn [1].GetComponent<Image>().color  = Color.white;
		if (!isMusicMute)
        {
			Camera.main.SendMessage ("Click");

			button_clicked.GetComponent<Image>().color  = Color.red;
			isMusicMute = true;
			// Writes the pref and the GameManager1 flag together so the saved setting and the
			// running state agree.
			PlayerPrefs.SetString ("Music","yes");
			GameManager1.isMusicMute = true;
		}
        else
        {
			Camera.main.SendMessage ("Click");

			button_clicked.GetComponent<Image>().color  = Color.red;
			isMusicMute = false;
			PlayerPrefs.SetString ("Music","no");
			GameManager1.isMusicMute = false;
		}
	}

	public void sound_clicked(GameObject sound_btnClicked)
    {
		settings_sound_btn [0].GetComponent<Image> ().color = Color.white;
		settings_sound_btn [1].GetComponent<Image> ().color = Color.white;
		if (!isSoundMute)
        {
			Camera.main.SendMessage ("Click");

			isSoundMute = true;
			sound_btnClicked.GetComponent<Image> ().color = Color.red;
			PlayerPrefs.SetString ("Sound","yes");
			GameManager1.isSoundMute = true;
		}
        else
        {
			Camera.main.SendMessage ("Click");

			isSoundMute = false;
			sound_btnClicked.GetComponent<Image> ().color = Color.red;
			PlayerPrefs.SetString ("Sound","no");
			GameManager1.isSoundMute = false;
		}
		
	}

	public void back_of_setting_pressed()
    {
		setting_menu_panel.SetActive (false);
		main_menu_panel.SetActive (true);
		close_btn.SetActive (true);

		Camera.main.SendMessage("Click");

	}

	public void coins_add_pressed()
    {
		adv_panel.SetActive (false);
		not_enough_panel.SetActive (true);
	}
	public void show_ads()
    {
		// With no ads object found in Start, ad requests are silently skipped.
		if(ads_obj != null){
			ads_obj.SendMessage ("start_ad");
		}
	}

	public void open_more_games1 ()
    {
		Application.OpenURL(links.more_games_link1);

	}


	//Language selection
	public void language_selection_panel (int lang_id)
    {
		PlayerPrefs.SetInt ("language_selected",lang_id);
		// Saved for later launches and applied at once to language_changer.
		language_changer.language_number = lang_id;

		languages_panel.SetActive (false);

		main_menu_panel.SetActive (true);
		close_btn.SetActive (true);
		adv_panel.SetActive (true);
	}

	public void language_change()
    {
		languages_panel.SetActive (true);
		main_menu_panel.SetActive (false);
		close_btn.SetActive (false);
		adv_panel.SetActive (false);
	}
	//Sharing functions
	public void share_game()
    {
		// FindObjectOfType returns the first active Share in the scene, or null if there is none.
		Share s1 = FindObjectOfType (typeof(Share)) as Share;
		s1.share_game ();

	}
	public void share_close_main_menu_pressed ()
    {
			Application.Quit ();
	}


	public void privacy_btn ()
    {
		Application.OpenURL(links.privacy_link);
	}
	public void fb_btn ()
    {
		Application.OpenURL (links.fb_link);
	}
	void set_player_prefs()
    {
		if (!PlayerPrefs.HasKey("total_coins"))
        {
			PlayerPrefs.SetInt("total_coins", 5);
		}
		if (!PlayerPrefs.HasKey("air_strike_count"))
        {
			PlayerPrefs.SetInt("air_strike_count", 2);
		}

		if (!PlayerPrefs.HasKey("Music"))
			PlayerPrefs.SetString("Music", "no");
		if (!PlayerPrefs.HasKey("Sound"))
			PlayerPrefs.SetString("Sound", "no");
		if (!PlayerPrefs.HasKey("medic_pack_count"))
        {
			PlayerPrefs.SetInt("medic_pack_count", 2);
		}

		if (!PlayerPrefs.HasKey("armour_selected"))
        {
			PlayerPrefs.SetInt("armour_selected", -1);
		}

		if (!PlayerPrefs.HasKey("armour_equipped"))
        {
			PlayerPrefs.SetInt("armour_equipped", 0);
		}

		if (!PlayerPrefs.HasKey("rate_us_pressed"))
        {
			PlayerPrefs.SetInt("rate_us_pressed", 0);
		}

		if (!PlayerPrefs.HasKey("tut"))
        {
			PlayerPrefs.SetInt("tut", 0);
		}

		// The stars of each level, counted from position 1 to 30 by show_values.
		if (!PlayerPrefs.HasKey("stars_value1"))
        {
			// The string has 31 characters, one more than the 30 positions read.
			PlayerPrefs.SetString("stars_value1", new string('0', 31));
		}
		if (!PlayerPrefs.HasKey("stars_value2"))
        {
			PlayerPrefs.SetString("stars_value2", new string('0', 31));
		}
		if (!PlayerPrefs.HasKey("stars_value3"))
        {
			PlayerPrefs.SetString("stars_value3", new string('0', 31));
		}
	}

	public void remove_ads()
    {
		// Looks the object up again here in case Start ran before it existed.
		if (ads_obj == null)
        {
			ads_obj = GameObject.FindGameObjectWithTag ("ads_obj");	
		}
		if (ads_obj != null)
        {
			ads_obj.SendMessage ("buy_remove_ads");
		}
	}
	public void medi_air_add_pressed()
    {
		adv_panel.SetActive (false);
		store_panel.SetActive (true);
		if (main_menu_panel.activeInHierarchy)
        {
			GameObject.FindGameObjectWithTag ("store").SendMessage ("prev_panel_rec", main_menu_panel);	
		}
		if (setting_menu_panel.activeInHierarchy)
        {
			GameObject.FindGameObjectWithTag ("store").SendMessage ("prev_panel_rec", setting_menu_panel);	
		}
		if (Weapon_Selection.activeInHierarchy)
        {
			GameObject.FindGameObjectWithTag ("store").SendMessage ("prev_panel_rec", Weapon_Selection);	
		}
		if (mission_selection_panel.activeInHierarchy)
        {
			GameObject.FindGameObjectWithTag ("store").SendMessage ("prev_panel_rec", mission_selection_panel);	
		}
		if (level_selection_panel.activeInHierarchy)
        {
			GameObject.FindGameObjectWithTag ("store").SendMessage ("prev_panel_rec", level_selection_panel);	
		}
	}


}
