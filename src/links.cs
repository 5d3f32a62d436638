//addresses the game opens
public class links {

    /// <summary>
    /// Share.share_game escapes this address and passes it to Application.OpenURL, which in this
    /// example only prints the line.
    /// </summary>
    public static string rate_us_link = "https://play.google.com/store/apps/details?id=com.example.shooter";
    public static string more_games_link = "https://play.google.com/store/apps/developer?id=Example";
    public static string more_games_link1 = "https://www.example.com/games";
    public static string privacy_link = "https://www.example.com/privacy";
    public static string fb_link = "https://www.facebook.com/example";
}
