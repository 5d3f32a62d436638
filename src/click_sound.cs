using UnityEngine;

//the click feedback of the buttons, on the main camera
public class click_sound : MonoBehaviour {

    //silent while the saved Sound setting is "yes" (muted)
    void Click()
    {
        if (PlayerPrefs.GetString("Sound") != "yes")
        {
            gameObject.GetComponent<AudioSource>().Play();
        }
    }
}
