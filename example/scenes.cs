/*
 * Builds the menu and gameplay scenes as object trees in code. load points Host.load_scene at
 * build and queues the index through SceneManager. On the next Host.Frame, a pending index clears
 * the old objects and calls build, the same path the scripts' own LoadSceneAsync calls take. Each
 * builder wires the scripts' public fields to the objects it makes and records every panel in
 * panels. It ends by hiding all panels except the four that hide_panels names. The same frame then
 * gives the visible scripts Awake, OnEnable and Start.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

//builds the menu (0) and gameplay (1) scenes in code, as Unity loads them; art is blank
public class scenes {

    //the panels whose state the example prints
    public static List<GameObject> panels = new List<GameObject>();

    //loads a scene the way the scripts do and runs its first frame
    public static void load(int index)
    {
        // This is set before the load because Host.Frame calls load_scene for a pending index and
        // needs it to be non-null.
        Host.load_scene = build;
        SceneManager.LoadSceneAsync(index);
        // This frame builds the scene and runs its first Start, Update and OnGUI before Program
        // prints the first state.
        Host.Frame();
    }

    static void build(int index)
    {
        // Host.Frame has already emptied Host.objects; clearing panels as well keeps the old
        // scene's panels out of hide_panels and the printed list.
        panels.Clear();
        // Any index other than 0 builds gameplay, so start_loading("1") and any other number land
        // here.
        if (index == 0)
        {
            build_menu();
        }
        else
        {
            build_gameplay();
        }
    }

    static void build_menu()
    {
        camera();
        GameObject menu_obj = obj("main_menu");
        main_menu_1 menu = menu_obj.AddComponent<main_menu_1>();
        read_date date = menu_obj.AddComponent<read_date>();
        // The release date is set in the past, so read_date.Start makes dev_release true on every
        // run.
        date.year = 2020;
        date.month = 1;
        date.day = 1;
        GameObject ads = obj("ads_obj");
        ads.tag = "ads_obj";
        ads.AddComponent<ad_service>();
        obj("share").AddComponent<Share>();

        menu.main_menu_panel = panel("main_menu_panel");
        menu.close_btn = panel("close_btn");
        menu.adv_panel = panel("adv_panel");
        menu.env_obj = obj("env_obj");
        menu.level_selection_panel = panel("level_selection_panel");
        menu.setting_menu_panel = panel("setting_menu_panel");
        menu.mission_selection_panel = panel("mission_selection_panel");
        menu.Weapon_Selection = panel("Weapon_Selection");
        menu.rate_us_panel = panel("rate_us_panel");
        menu.languages_panel = panel("languages_panel");
        menu.share_panel = panel("share_panel");
        menu.want_to_rate = panel("want_to_rate");
        menu.not_enough_panel = panel("not_enough_panel");
        menu.not_enough_panel.AddComponent<not_enough_coins>();
        GameObject loading = panel("loading_panel");
        loading.AddComponent<load_screen>();
        // store returns the store_selection, so .gameObject yields the store panel. The menu's
        // store shares not_enough_panel and loading_panel with the menu and is given
        // Weapon_Selection.
        menu.store_panel = store(menu.not_enough_panel, menu.Weapon_Selection, loading).gameObject;

        // There are two music buttons and two sound buttons; the last argument sets each one's
        // is_sound_player.
        menu.settings_music_btn = new GameObject[] { button("settings_music_btn_0", menu.setting_menu_panel, false), button("settings_music_btn_1", menu.setting_menu_panel, false) };
        menu.settings_sound_btn = new GameObject[] { button("settings_sound_btn_0", menu.setting_menu_panel, true), button("settings_sound_btn_1", menu.setting_menu_panel, true) };
        GameObject slider = obj("sen_slider", menu.setting_menu_panel);
        // The Slider sits on the same object as sensitivity_value. Program's run depends on this:
        // it sets target.GetComponent<Slider>().value from ARG before it calls a parameterless
        // handler.
        slider.AddComponent<sensitivity_value>().sen_slider = slider.AddComponent<Slider>();

        GameObject tip = obj("tip", menu.main_menu_panel);
        tip.AddComponent<Text>();
        tip.AddComponent<show_random_texts>().texts = new string[] { "Aim for the head.", "Medic packs heal you.", "Air strikes clear the way." };
        GameObject play = obj("play_text", menu.main_menu_panel);
        play.AddComponent<Text>();
        // language_changer.Update picks texts[language_number] every frame; for example,
        // language_number 1 shows Jugar.
        play.AddComponent<language_changer>().texts = new string[] { "Play", "Jugar" };
        counter("coins_counter", menu.main_menu_panel, show_values.value_type.coins);
        counter("stars_counter", menu.level_selection_panel, show_values.value_type.stars);
        // This runs last so that every panel made above is already in panels.
        hide_panels();
    }

    static void build_gameplay()
    {
        obj("player").tag = "Player";
        GameObject manager = obj("game_manager");
        manager.AddComponent<GameManager>();
        // play_screen.refresh_values finds this controller with FindObjectOfType to reload the
        // counts.
        manager.AddComponent<store_item_controller>();
        camera();

        GameObject screen = panel("play_screen");
        play_screen play = screen.AddComponent<play_screen>();
        // store1 shares an object with play_screen, which fetches it with GetComponent and
        // receives its start_play and refresh_values messages.
        store1 s1 = screen.AddComponent<store1>();
        s1.is_game_play = true;
        s1.skin = new GUISkin();
        s1.skin.customStyles = Enumerable.Range(0, 12).Select(i => new GUIStyle()).ToArray();
        s1.store_bg = new Texture2D { name = "store_bg" };
        s1.not_coin_main_bg = new Texture2D { name = "not_coin_main_bg" };
        s1.not_coin_bg = new Texture2D { name = "not_coin_bg" };
        // The rects lay out a 1280 by 800 screen. With GUI.matrix at unit scale, a click at 1100
        // 700 falls inside play_btnR (x 1040 to 1240, y 680 to 760).
        s1.store_bgR = new Rect(0, 0, 1280, 800);
        s1.total_coins_labelR = new Rect(1000, 40, 240, 80);
        s1.play_btnR = new Rect(1040, 680, 200, 80);
        s1.back_btnR = new Rect(40, 680, 200, 80);
        s1.medi_pack_screen_btnR = new Rect[] { new Rect(200, 200, 240, 120), new Rect(520, 200, 240, 120), new Rect(840, 200, 240, 120) };
        s1.air_strike_screen_btnR = new Rect[] { new Rect(200, 420, 240, 120), new Rect(520, 420, 240, 120), new Rect(840, 420, 240, 120) };
        // The chained assignment gives the medic and air strike buttons one shared array of three
        // styles.
        s1.medi_pack_screen_btn = s1.air_strike_screen_btn = new GUIStyle[] { new GUIStyle(), new GUIStyle(), new GUIStyle() };
        s1.not_coin_bgR = new Rect(340, 200, 600, 400);
        s1.ok_btnR = new Rect(540, 480, 200, 80);
        counter("medic_counter", screen, show_values.value_type.medic);
        counter("airstrike_counter", screen, show_values.value_type.airstrike);

        GameObject not_enough = panel("not_enough_panel");
        not_enough.AddComponent<not_enough_coins>();
        play.loading_panel = panel("loading_panel");
        play.loading_panel.AddComponent<load_screen>();
        // Gameplay has no weapon selection panel, so the store gets null for it.
        play.store_panel = store(not_enough, null, play.loading_panel).gameObject;
        hide_panels();
    }

    //the uGUI store, tagged "store", with its two tabs: armour (0) and packs (1)
    static store_selection store(GameObject not_enough, GameObject weapon_sel, GameObject loading)
    {
        GameObject panel_obj = panel("store_panel");
        panel_obj.tag = "store";
        store_selection store = panel_obj.AddComponent<store_selection>();
        store.nec_panel = not_enough;
        store.weapon_sel_panel = weapon_sel;
        store.loading_panel = loading;
        // main_btns and panels line up by index: 0 is armour and 1 is packs.
        store.main_btns = new GameObject[] { image("armour_tab_btn", panel_obj), image("packs_tab_btn", panel_obj) };
        store.panels = new GameObject[] { panel("armour_tab", panel_obj), panel("packs_tab", panel_obj) };
        // The armour buy button sets only a price; its number_of_items stays 0.
        obj("armour_buy", store.panels[0]).AddComponent<purchase_meta>().price = 2000;
        // The out arguments write the price objects straight into the store's fields.
        store.buttons_medikit_buy = tiers("medic", store.panels[1], out store.prices_medikits_fields);
        store.buttons_airstrike_buy = tiers("airstrike", store.panels[1], out store.prices_airstike_fields);
        counter("store_coins", panel_obj, show_values.value_type.coins);
        counter("store_medic", panel_obj, show_values.value_type.medic);
        counter("store_airstrike", panel_obj, show_values.value_type.airstrike);
        return store;
    }

    //a tier label, and buy buttons and prices laid out as store_selection indexes them: 1 to 3 for x1, x3, x5; 0 unused
    static GameObject[] tiers(string item, GameObject parent, out GameObject[] prices)
    {
        // Prices are indexed by tier: 1 costs 500 for x1, 2 costs 800 for x3, 3 costs 1000 for x5,
        // and index 0 is a filler.
        int[] price = { 0, 500, 800, 1000 };
        obj(item + "_tier", parent).AddComponent<Text>().text = "x1";
        GameObject[] buttons = new GameObject[4];
        prices = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // The formula 2*i-1 maps i = 1, 2, 3 to 1, 3, 5; for example, i = 2 gives medic_buy_x3
            // and medic_price_x3.
            string tier = i == 0 ? "_unused" : "_x" + (2 * i - 1);
            buttons[i] = obj(item + "_buy" + tier, parent);
            prices[i] = obj(item + "_price" + tier, parent);
            prices[i].AddComponent<Text>().text = price[i].ToString();
            // Index 0 gets no purchase_meta, so only the three real tiers carry a count and price.
            if (i > 0)
            {
                purchase_meta meta = buttons[i].AddComponent<purchase_meta>();
                meta.number_of_items = 2 * i - 1;
                meta.price = price[i];
            }
            // Only the x1 tier, which matches the "x1" label, starts visible; the filler and the
            // x3 and x5 tiers start hidden.
            if (i != 1)
            {
                buttons[i].SetActive(false);
                prices[i].SetActive(false);
            }
        }
        return buttons;
    }

    static void camera()
    {
        GameObject cam = obj("main_camera");
        cam.tag = "MainCamera";
        // The MainCamera tag lets Camera.main find this object, and click_sound plays the
        // AudioSource's clip on this object.
        cam.AddComponent<Camera>();
        cam.AddComponent<AudioSource>().clip = new AudioClip { name = "click" };
        cam.AddComponent<click_sound>();
    }

    static GameObject obj(string name, GameObject parent = null)
    {
        GameObject o = new GameObject(name);
        if (parent != null)
        {
            // Parenting makes activeInHierarchy follow the parent, so hiding a panel also hides
            // its children in prints, finds and frames.
            o.transform.parent = parent.transform;
        }
        return o;
    }

    static GameObject panel(string name, GameObject parent = null)
    {
        GameObject o = obj(name, parent);
        panels.Add(o);
        return o;
    }

    static GameObject image(string name, GameObject parent)
    {
        GameObject o = obj(name, parent);
        o.AddComponent<Image>();
        return o;
    }

    //a music or sound button
    static GameObject button(string name, GameObject parent, bool sound)
    {
        GameObject o = image(name, parent);
        sprite_switch sprites = o.AddComponent<sprite_switch>();
        sprites.is_sound_player = sound;
        // The two sprites are named so that the sprite name Program prints shows which one
        // sprite_switch chose.
        sprites.image_1 = new Sprite { name = "image_1" };
        sprites.image_2 = new Sprite { name = "image_2" };
        return o;
    }

    static void counter(string name, GameObject parent, show_values.value_type type)
    {
        GameObject o = obj(name, parent);
        show_values values = o.AddComponent<show_values>();
        values.type = type;
        values.text = o.AddComponent<Text>();
    }

    //at load only the menu and its buttons show, or the play screen
    static void hide_panels()
    {
        // Each scene shows only the names it has: main_menu_panel, close_btn and adv_panel in the
        // menu, and play_screen in gameplay.
        string[] shown = { "main_menu_panel", "close_btn", "adv_panel", "play_screen" };
        foreach (GameObject p in panels)
        {
            if (!shown.Contains(p.name))
            {
                // Hiding happens before the first frame, so these panels' scripts get no Awake or
                // Start until they are shown.
                p.SetActive(false);
            }
        }
    }
}
