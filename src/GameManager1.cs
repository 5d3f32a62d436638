//flags kept from one scene to the next
public class GameManager1 {

    //set by gameplay to send the player to weapon selection when the menu loads
    public static bool make_weapon_selection;

    //written by the menu's settings
    public static bool isMusicMute;
    public static bool isSoundMute;
}
