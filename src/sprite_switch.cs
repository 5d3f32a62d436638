using UnityEngine;
using UnityEngine.UI;
//this class is used to determine the state of UI button
public class sprite_switch: MonoBehaviour {

    //first texture is the "not enabled texture"
    //second texture is the "enabled texture"
    public Sprite image_1, image_2;

    //set on the sound buttons; the others follow Music
    public bool is_sound_player;

    //UI image refernence
    Image image_com;
    SpriteRenderer spriteRenderer;
    // Use this for initialization
    void Start () {
       
        //getting the UI image script reference
        image_com = gameObject.GetComponent<Image>();

        //checking if it is music player
        if (PlayerPrefs.GetString("Music") == "yes")
        {
            image_com.sprite = image_2;
        }
        else
        {
            image_com.sprite = image_1;
        }
       

        //checking if it is sound player
        if (is_sound_player && PlayerPrefs.GetString("Sound") == "yes")
        {
            image_com.sprite = image_2;
        }
        else if (is_sound_player)
        {
            image_com.sprite = image_1;
        }
        

	}
    //refreshes the state of attached object
    public void sprite_swap()
    {
        // Only the exact string "yes" selects image_2. Any other value, or a missing key, shows
        // image_1.
        if (PlayerPrefs.GetString("Music") == "yes")
        {
            image_com.sprite = image_2;
        }
        else
        {
            image_com.sprite = image_1;
        }
    }

    //same as above for sound bool variable
    public void sprite_swap2()
    {
        if (PlayerPrefs.GetString("Sound") == "yes")
        {
            image_com.sprite = image_2;
        }
        else
        {
            image_com.sprite = image_1;
        }
    }
}
