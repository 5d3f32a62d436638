using UnityEngine;

//the panel that says the coins are too few
public class not_enough_coins : MonoBehaviour {

    //the panel to return to, if any
    GameObject prev_panel;

    public void set_prev_panel(GameObject obj)
    {
        prev_panel = obj;
    }

    //the OK button: hides this panel and shows the kept one
    public void ok_pressed()
    {
        gameObject.SetActive(false);
        if (prev_panel != null)
        {
            prev_panel.SetActive(true);
            prev_panel = null;
        }
    }
}
