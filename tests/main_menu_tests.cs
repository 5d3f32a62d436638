/*
 * Drives the main menu scene through its button handlers and checks what they leave in
 * PlayerPrefs, in static flags, on the panels and in Host.log. Each test starts from the base
 * class's state, with prefs cleared and scene 0 loaded, so that first load writes the defaults.
 * Tests that need saved values set them and call load(0) again, since prefs outlive a load.
 * Handlers whose result appears in a later frame are followed by Host.Frame before that result is
 * read. load clears Host.log, so log checks see only what happened after the last load.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class main_menu_tests : scene_test {

    /// <summary>
    /// Red marks the chosen switch of a pair and white the other. Index 0 of each settings pair
    /// goes with the value "no" and index 1 with "yes", as the checks below expect.
    /// </summary>
    static Color colour(GameObject button)
    {
        return button.GetComponent<Image>().color;
    }

    [Fact]
    public void first_start_writes_defaults_and_colours_the_buttons_from_the_settings()
    {
        // The base constructor cleared prefs before loading, so these are the values a first start
        // writes. stars_value3 holds 31 characters, one for each position from 0 to 30.
        Assert.Equal(5, PlayerPrefs.GetInt("total_coins"));
        Assert.Equal(2, PlayerPrefs.GetInt("medic_pack_count"));
        Assert.Equal(2, PlayerPrefs.GetInt("air_strike_count"));
        Assert.Equal("no", PlayerPrefs.GetString("Music"));
        Assert.Equal("no", PlayerPrefs.GetString("Sound"));
        Assert.Equal(1, PlayerPrefs.GetInt("levels_unlocked"));
        Assert.Equal(new string('0', 31), PlayerPrefs.GetString("stars_value3"));
        Assert.Equal(Color.red, colour(menu.settings_music_btn[0]));
        Assert.Equal(Color.red, colour(menu.settings_sound_btn[0]));
        Assert.Equal("5", get<Text>("coins_counter").text);
    }

    [Fact]
    public void a_later_start_keeps_saved_values()
    {
        PlayerPrefs.SetInt("total_coins", 40);
        PlayerPrefs.SetString("Music", "yes");
        // A second load reads the saved values instead of writing defaults. Music "yes" turns
        // switch 0 white, while sound, still "no", keeps it red.
        load(0);
        Assert.Equal(40, PlayerPrefs.GetInt("total_coins"));
        Assert.Equal(Color.white, colour(menu.settings_music_btn[0]));
        Assert.Equal(Color.red, colour(menu.settings_sound_btn[0]));
        //each switch shows its own setting
        menu.setting_btn_pressed();
        // The switch sprites are read only after a frame has run on the opened settings panel.
        Host.Frame();
        Assert.Equal("image_2", menu.settings_music_btn[0].GetComponent<Image>().sprite.name);
        Assert.Equal("image_1", menu.settings_sound_btn[0].GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void make_weapon_selection_opens_weapon_selection_once()
    {
        // The flag set before a load opens weapon selection. The second load shows the main menu
        // again, so the flag acts on one load only.
        GameManager1.make_weapon_selection = true;
        load(0);
        Assert.True(menu.Weapon_Selection.activeSelf);
        Assert.False(menu.main_menu_panel.activeSelf);
        load(0);
        Assert.False(menu.Weapon_Selection.activeSelf);
        Assert.True(menu.main_menu_panel.activeSelf);
    }

    [Fact]
    public void play_mission_and_level_open_weapon_selection_and_back_returns()
    {
        menu.play_btn_presssed();
        Assert.True(menu.level_selection_panel.activeSelf);
        Assert.False(menu.main_menu_panel.activeSelf);
        // Mission 2 with level 5 is expected to set level_no to 65 and go on to weapon selection.
        menu.mission_btn_pressed(2);
        menu.level_btn_pressed(5);
        Assert.Equal(65, GameManager.level_no);
        Assert.True(menu.Weapon_Selection.activeSelf);
        menu.back_of_mission_pressed();
        Assert.True(menu.main_menu_panel.activeSelf && menu.close_btn.activeSelf);
        menu.play_btn_presssed();
        menu.back_of_level_selection_pressed();
        Assert.True(menu.main_menu_panel.activeSelf);
        Assert.False(menu.level_selection_panel.activeSelf);
    }

    [Fact]
    public void music_and_sound_flip_the_setting_the_flag_and_the_colours()
    {
        menu.setting_btn_pressed();
        Host.Frame();
        GameObject music_off = menu.settings_music_btn[1];
        // music_clicked and the button's own sprite_swap are both called, standing for one press
        // of the switch.
        menu.music_clicked(music_off);
        music_off.GetComponent<sprite_switch>().sprite_swap();
        Assert.Equal("yes", PlayerPrefs.GetString("Music"));
        Assert.True(GameManager1.isMusicMute);
        Assert.Equal(Color.red, colour(music_off));
        Assert.Equal(Color.white, colour(menu.settings_music_btn[0]));
        Assert.Equal("image_2", music_off.GetComponent<Image>().sprite.name);
        menu.music_clicked(menu.settings_music_btn[0]);
        Assert.Equal("no", PlayerPrefs.GetString("Music"));
        Assert.False(GameManager1.isMusicMute);

        menu.sound_clicked(menu.settings_sound_btn[1]);
        Assert.Equal("yes", PlayerPrefs.GetString("Sound"));
        Assert.True(GameManager1.isSoundMute);
        // The log is cleared so the click-sound checks count only the calls that follow. With
        // sound muted, closing settings plays nothing; once sound is back on, opening settings
        // plays the click.
        Host.log.Clear();
        menu.back_of_setting_pressed();
        Assert.False(logged("AudioSource.Play click"));
        menu.sound_clicked(menu.settings_sound_btn[0]);
        menu.setting_btn_pressed();
        Assert.True(logged("AudioSource.Play click"));
    }

    [Fact]
    public void the_slider_is_doubled_clamped_saved_and_handed_to_mouselook()
    {
        menu.setting_btn_pressed();
        Slider slider = get<Slider>("sen_slider");
        // By default the slider shows 0.5 and MouseLook gets 1, twice the slider. A slider value
        // of 0.03 is expected to give 0.1, not the doubled 0.06, in both prefs and MouseLook, and
        // the slider is set back to 0.05, half of that.
        Assert.Equal(0.5f, slider.value);
        Assert.Equal(1f, MouseLook.sensitivity);
        slider.value = 0.03f;
        get<sensitivity_value>("sen_slider").on_slider_change();
        Assert.Equal(0.1f, PlayerPrefs.GetFloat("sen_value"));
        Assert.Equal(0.1f, MouseLook.sensitivity);
        Assert.Equal(0.05f, slider.value);
    }

    [Fact]
    public void the_first_exit_asks_once_and_yes_opens_the_rate_popup()
    {
        // The first exit asks whether to rate. Yes hides the question and opens the rate popup,
        // and from then on exit goes straight to that popup.
        menu.exit();
        Assert.True(menu.want_to_rate.activeSelf);
        menu.yes_or_no(1);
        Assert.False(menu.want_to_rate.activeSelf);
        Assert.True(menu.rate_us_panel.activeSelf);
        menu.rate_us_panel.SetActive(false);
        menu.exit();
        Assert.True(menu.rate_us_panel.activeSelf);
    }

    [Fact]
    public void no_quits_and_an_unanswered_second_exit_shows_share()
    {
        // The question is left unanswered, so the second exit shows the share panel. No on the
        // question quits, which the stub records in the Application.quit flag.
        menu.exit();
        menu.exit();
        Assert.True(menu.share_panel.activeSelf);
        menu.yes_or_no(0);
        Assert.True(Application.quit);
    }

    [Fact]
    public void after_rating_exit_shows_share_and_its_close_quits()
    {
        // Once the game is rated, exit skips the question and shows share, whose close button
        // quits.
        menu.rate_us_btn_pressed();
        menu.exit();
        Assert.True(menu.share_panel.activeSelf);
        Assert.False(menu.want_to_rate.activeSelf);
        menu.share_close_main_menu_pressed();
        Assert.True(Application.quit);
    }

    [Fact]
    public void links_and_share_open_their_addresses()
    {
        menu.rate_us_btn_pressed();
        menu.more_game_pressed();
        menu.open_more_games1();
        menu.privacy_btn();
        menu.fb_btn();
        menu.share_game();
        foreach (string link in new string[] { links.rate_us_link, links.more_games_link, links.more_games_link1, links.privacy_link, links.fb_link })
        {
            Assert.True(logged("Application.OpenURL " + link));
        }
        // share_game is expected to log a line carrying the rate link in percent-encoded form, as
        // Uri.EscapeDataString produces it.
        Assert.Contains(Host.log, line => line.Contains(System.Uri.EscapeDataString(links.rate_us_link)));
    }

    [Fact]
    public void a_language_choice_shows_at_once_and_holds_on_a_new_start()
    {
        menu.language_change();
        Assert.True(menu.languages_panel.activeSelf);
        menu.language_selection_panel(1);
        Host.Frame();
        Assert.Equal("Jugar", get<Text>("play_text").text);
        // The static choice is reset before reloading. Spanish text after the load therefore shows
        // the choice is held somewhere other than that field.
        language_changer.language_number = 0;
        load(0);
        Assert.Equal("Jugar", get<Text>("play_text").text);
    }

    [Fact]
    public void ads_show_after_the_release_date_and_remove_ads_answers_unpaid()
    {
        menu.setting_btn_pressed();
        menu.exit();
        // Settings, exit and a level press each show one ad, three in all. remove_ads reaches the
        // stub, which answers unpaid, so the next settings press shows a fourth.
        menu.level_btn_pressed(1);
        Assert.Equal(3, Host.log.FindAll(line => line == "ad shown").Count);
        menu.remove_ads();
        Assert.True(logged("remove ads: the purchase did not go through, ads stay"));
        menu.setting_btn_pressed();
        Assert.Equal(4, Host.log.FindAll(line => line == "ad shown").Count);
    }

    [Fact]
    public void no_ads_show_before_the_release_date()
    {
        System.Action<int> build = Host.load_scene;
        // The scene builder is wrapped so that, once scene 0 is built, read_date's year is set one
        // year past today, putting the release date in the future. The same presses then show no
        // ad.
        Host.load_scene = index =>
        {
            build(index);
            read_date date = Object.FindObjectOfType(typeof(read_date)) as read_date;
            date.year = System.DateTime.Today.Year + 1;
        };
        // The load goes through SceneManager and the next frame, which builds the scene through
        // Host.load_scene and so runs the wrapper. The menu is then found again in the rebuilt
        // scene.
        UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(0);
        Host.Frame();
        menu = Object.FindObjectOfType(typeof(main_menu_1)) as main_menu_1;
        menu.setting_btn_pressed();
        menu.exit();
        menu.level_btn_pressed(1);
        Assert.DoesNotContain("ad shown", Host.log);
    }

    [Fact]
    public void counters_show_coins_and_the_stars_of_positions_1_to_30()
    {
        // Positions 1 to 30 are summed across the three strings, and position 0 is skipped.
        // stars_value1 gives 30 ones, stars_value2 the 2 at position 1 and stars_value3 the 3 at
        // position 30, 35 in all; counting the 9 at position 0 would give 44.
        PlayerPrefs.SetString("stars_value1", "9" + new string('1', 30));
        PlayerPrefs.SetString("stars_value2", "02" + new string('0', 29));
        PlayerPrefs.SetString("stars_value3", new string('0', 30) + "3");
        PlayerPrefs.SetInt("total_coins", 70);
        load(0);
        Assert.Equal("70", get<Text>("coins_counter").text);
        menu.play_btn_presssed();
        Assert.Equal("35", get<Text>("stars_counter").text);
    }

    [Fact]
    public void the_tip_shows_one_of_its_texts()
    {
        // The tip text is expected to be one of the component's texts; which one can differ from
        // run to run.
        Assert.Contains(get<Text>("tip").text, get<show_random_texts>("tip").texts);
    }
}
