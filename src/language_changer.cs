using UnityEngine;
using UnityEngine.UI;

//shows the line of this text in the language the player chose
public class language_changer : MonoBehaviour {

    //the language in use, set by the language panel
    public static int language_number;

    //the line in each language
    public string[] texts;

    //the choice saved on an earlier run
    void Start () {
        language_number = PlayerPrefs.GetInt("language_selected");
    }

    //every frame, so that a new choice shows at once
    void Update () {
        gameObject.GetComponent<Text>().text = texts[language_number];
    }
}
