using UnityEngine;

//shares the game's store page
public class Share : MonoBehaviour {

    public void share_game()
    {
        Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=" + System.Uri.EscapeDataString(links.rate_us_link));
    }
}
