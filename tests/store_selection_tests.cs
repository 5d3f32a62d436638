/*
 * Tests the store panel reached from the main menu, and the same panel inside the gameplay scene.
 * In the menu, open sets the coins, presses the menu's medic and air strike button and runs a
 * frame before finding the panel by name. Purchases are called with the buy button they come from
 * and read back from prefs and the panel's texts. The gameplay class loads scene 1 with 5000 coins
 * and opens the store from play_screen, which pauses the game and hides the play screen until back
 * or play.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class store_selection_tests : scene_test {

    store_selection store;

    //opens the store from the main menu with these coins
    void open(int coins)
    {
        PlayerPrefs.SetInt("total_coins", coins);
        menu.medi_air_add_pressed();
        Host.Frame();
        store = get<store_selection>("store_panel");
    }

    [Fact]
    public void with_enough_coins_packs_and_armour_are_bought()
    {
        // With 5000 coins, one medic pack and one air strike pack each take their count from 2 to
        // 3 and cost 1000 together. The armour on panel 0 then costs 2000, selects armour 0 and
        // sets armour_equipped to 1.
        open(5000);
        store.buy_medic_pack(obj("medic_buy_x1"));
        store.buy_air_strike_pack(obj("airstrike_buy_x1"));
        Assert.Equal(4000, PlayerPrefs.GetInt("total_coins"));
        Assert.Equal(3, PlayerPrefs.GetInt("medic_pack_count"));
        Assert.Equal(3, PlayerPrefs.GetInt("air_strike_count"));
        Assert.Equal("3", get<Text>("store_medic").text);
        // open_panel shows only the given panel and tints its main button red, leaving the others
        // white.
        store.open_panel(0);
        Assert.False(store.panels[1].activeSelf);
        Assert.Equal(Color.red, store.main_btns[0].GetComponent<Image>().color);
        Assert.Equal(Color.white, store.main_btns[1].GetComponent<Image>().color);
        store.buy_armour_pack(obj("armour_buy"));
        Assert.Equal(2000, PlayerPrefs.GetInt("total_coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("armour_selected"));
        Assert.Equal(1, PlayerPrefs.GetInt("armour_equipped"));
        Assert.Equal("2000", get<Text>("store_coins").text);
    }

    [Fact]
    public void with_too_few_coins_nothing_is_taken_and_ok_returns_to_the_store()
    {
        // 400 coins cover none of the three buys, so coins and counts stay and armour_selected
        // stays at -1. The not-enough panel opens, and its ok, reached from the store, returns to
        // the store.
        open(400);
        store.buy_medic_pack(obj("medic_buy_x1"));
        store.buy_air_strike_pack(obj("airstrike_buy_x1"));
        store.open_panel(0);
        store.buy_armour_pack(obj("armour_buy"));
        Assert.Equal(400, PlayerPrefs.GetInt("total_coins"));
        Assert.Equal(2, PlayerPrefs.GetInt("medic_pack_count"));
        Assert.Equal(-1, PlayerPrefs.GetInt("armour_selected"));
        Assert.True(menu.not_enough_panel.activeSelf);
        get<not_enough_coins>("not_enough_panel").ok_pressed();
        Assert.False(menu.not_enough_panel.activeSelf);
        Assert.True(menu.store_panel.activeSelf);
    }

    [Fact]
    public void not_enough_from_the_coins_button_only_hides_itself()
    {
        // Reached from the coins button, ok only hides the prompt and does not open the store.
        menu.coins_add_pressed();
        get<not_enough_coins>("not_enough_panel").ok_pressed();
        Assert.False(menu.not_enough_panel.activeSelf);
        Assert.False(menu.store_panel.activeSelf);
    }

    [Fact]
    public void the_tier_selectors_cycle_both_ways_and_show_the_matching_button()
    {
        open(0);
        Text medic = get<Text>("medic_tier"), airstrike = get<Text>("airstrike_tier");
        // The tiers run x1, x3, x5 and wrap in both directions. Only the buy button of the shown
        // tier can be found, and its purchase_meta holds that tier's item count.
        store.plus_medikit(medic);
        Assert.Equal("x3", medic.text);
        Assert.True(obj("medic_buy_x3") != null && obj("medic_buy_x1") == null);
        store.plus_medikit(medic);
        store.plus_medikit(medic);
        Assert.Equal("x1", medic.text);
        store.minize_medikit(medic);
        Assert.Equal("x5", medic.text);
        Assert.Equal(5, get<purchase_meta>("medic_buy_x5").number_of_items);
        store.minize_airstike(airstrike);
        Assert.Equal("x5", airstrike.text);
        store.plus_airstrike(airstrike);
        Assert.Equal("x1", airstrike.text);
        // The price labels follow the shown tier as well.
        Assert.NotNull(obj("airstrike_price_x1"));
        Assert.NotNull(obj("medic_price_x5"));
    }

    [Fact]
    public void back_returns_to_the_panel_it_came_from_or_to_weapon_selection()
    {
        open(0);
        // Back returns to the main menu when it is shown. With the main menu panel hidden, back
        // opens weapon selection instead.
        store.back_pressed();
        Assert.False(menu.store_panel.activeSelf);
        Assert.True(menu.main_menu_panel.activeSelf);
        Assert.False(menu.Weapon_Selection.activeSelf);
        open(0);
        menu.main_menu_panel.SetActive(false);
        store.back_pressed();
        Assert.True(menu.Weapon_Selection.activeSelf);
    }

    [Fact]
    public void play_loads_the_gameplay_scene()
    {
        open(0);
        // Play asks for scene 1. The next frame builds it, making it the active scene with a
        // Player-tagged object.
        store.play_btn_pressed();
        Assert.True(logged("SceneManager.LoadSceneAsync 1"));
        Host.Frame();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.NotNull(GameObject.FindGameObjectWithTag("Player"));
    }
}

public class store_in_gameplay_tests : scene_test {

    play_screen screen;
    store_selection store;

    /// <summary>
    /// The base constructor's first load wrote the default counts, so a medic pack here takes the
    /// count from 2 to 3.
    /// </summary>
    public store_in_gameplay_tests()
    {
        PlayerPrefs.SetInt("total_coins", 5000);
        load(1);
        screen = get<play_screen>("play_screen");
        screen.ui_store_btn_pressed();
        Host.Frame();
        store = get<store_selection>("store_panel");
    }

    [Fact]
    public void opening_pauses_a_purchase_reloads_the_game_and_back_resumes()
    {
        Assert.Equal(0, Time.timeScale);
        Assert.False(screen.gameObject.activeSelf);
        // The purchase reaches the running game at once: store_item_controller's count already
        // matches prefs.
        store.buy_medic_pack(obj("medic_buy_x1"));
        store_item_controller controller = Object.FindObjectOfType(typeof(store_item_controller)) as store_item_controller;
        Assert.Equal(PlayerPrefs.GetInt("medic_pack_count"), controller.medic_pack_count);
        Assert.Equal(3, controller.medic_pack_count);
        store.back_pressed();
        Assert.Equal(1, Time.timeScale);
        Assert.True(screen.gameObject.activeSelf);
    }

    [Fact]
    public void play_returns_to_the_play_screen_or_reloads_an_ended_game()
    {
        // While the level runs, play only swaps the store for the play screen. Once level_over is
        // set, play loads scene 1 again and shows the loading panel.
        store.play_btn_pressed();
        Assert.True(screen.gameObject.activeSelf);
        Assert.False(store.gameObject.activeSelf);
        screen.ui_store_btn_pressed();
        get<GameManager>("game_manager").level_over = true;
        store.play_btn_pressed();
        Assert.True(logged("SceneManager.LoadSceneAsync 1"));
        Assert.True(screen.loading_panel.activeSelf);
    }
}
