using UnityEngine;

//runs a level of the gameplay scene
public class GameManager : MonoBehaviour {

    //the global level picked in the menu
    public static int level_no;

    //set by gameplay once the level is over
    public bool level_over;

    public bool is_game_ended()
    {
        return level_over;
    }
}
