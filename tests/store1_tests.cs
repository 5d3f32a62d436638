/*
 * Checks the in-game store drawn by store1's immediate-mode GUI, driven only by screen clicks and
 * frames. The constructor sets the screen to 1280 x 800, gives 5000 coins, loads scene 1, opens
 * the store from play_screen and runs one frame. What the store draws is read back from the GUI
 * lines in Host.log.
 */
using UnityEngine;
using Xunit;

public class store1_tests : scene_test {

    store1 store;

    public store1_tests()
    {
        Screen.width = 1280;
        Screen.height = 800;
        PlayerPrefs.SetInt("total_coins", 5000);
        load(1);
        store = get<store1>("play_screen");
        get<play_screen>("play_screen").store_btn_pressed();
        Host.Frame();
    }

    //a click at a screen point, and the frame that takes it
    void click(float x, float y)
    {
        // The first frame takes the click. The log is then cleared, so after the second frame it
        // holds only what the store draws in the new state.
        Host.Click(x, y);
        Host.Frame();
        Host.log.Clear();
        Host.Frame();
    }

    [Fact]
    public void opening_pauses_and_draws_the_coins_and_prices()
    {
        Assert.Equal(0, Time.timeScale);
        Assert.True(logged("GUI.Label 5000"));
        Assert.True(logged("GUI.Label 800"));
        Assert.True(logged("GUI.Label 1000"));
    }

    [Fact]
    public void a_click_on_a_buy_button_buys_and_reloads_the_game_counts()
    {
        // At 1280 x 800, 800 coins buy medic packs, taking the count from 2 to 5, and the game's
        // store_item_controller gets the new count.
        click(600, 250);
        Assert.Equal(4200, PlayerPrefs.GetInt("total_coins"));
        Assert.Equal(5, PlayerPrefs.GetInt("medic_pack_count"));
        Assert.Equal(5, (Object.FindObjectOfType(typeof(store_item_controller)) as store_item_controller).medic_pack_count);
        // At double the screen size, the point (1800, 1000) stands where (900, 500) does at 1280 x
        // 800. There, 1000 coins buy air strikes, taking the count from 2 to 7.
        Screen.width = 2560;
        Screen.height = 1600;
        click(1800, 1000);
        Assert.Equal(3200, PlayerPrefs.GetInt("total_coins"));
        Assert.Equal(7, PlayerPrefs.GetInt("air_strike_count"));
        Assert.True(logged("GUI.Label 3200"));
    }

    [Fact]
    public void too_few_coins_show_the_prompt_and_its_ok_closes_it()
    {
        PlayerPrefs.SetInt("total_coins", 300);
        // The constructor opened the store with 5000 coins. It is opened again here once coins are
        // down to 300, below either price seen above.
        get<play_screen>("play_screen").store_btn_pressed();
        click(300, 250);
        Assert.Equal(300, PlayerPrefs.GetInt("total_coins"));
        Assert.True(logged("GUI.DrawTexture not_coin_bg"));
        Assert.False(logged("GUI.DrawTexture store_bg"));
        click(600, 500);
        Assert.True(logged("GUI.DrawTexture store_bg"));
    }

    [Fact]
    public void back_resumes_and_a_new_opening_pauses_again()
    {
        // After back resumes time, the store draws nothing on the next frame, so the log stays
        // empty.
        click(100, 700);
        Assert.Equal(1, Time.timeScale);
        Assert.Empty(Host.log);
        get<play_screen>("play_screen").store_btn_pressed();
        Host.Frame();
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void play_outside_gameplay_loads_the_gameplay_scene()
    {
        click(1100, 700);
        Assert.False(logged("SceneManager.LoadSceneAsync 1"));
        store.is_game_play = false;
        // Host.Click and a single frame are used instead of click, because click clears the log
        // after the very frame that logs the load.
        Host.Click(1100, 700);
        Host.Frame();
        Assert.True(logged("SceneManager.LoadSceneAsync 1"));
        Assert.Equal(1, Time.timeScale);
    }
}
