using UnityEngine;
using UnityEngine.UI;

//this script determines the senitivity value at which the user wants it to be set
public class sensitivity_value : MonoBehaviour {

    //reference to the slider attached
    public Slider sen_slider;
    // Use this for initialization
    private void OnEnable()
    {
        set_value();
    }
	void Start () {
        set_value();
	}
    //fires when the sensitivity slider is changed
    public void on_slider_change()
    {

        // The slider runs 0 to 1 and the stored value is double that, clamped to 0.1..2. For
        // example, slider 0.03 gives 0.06, which is stored as 0.1.
        float val = (sen_slider.value * 2);
        val = Mathf.Clamp(val, 0.1f, 2f);
        PlayerPrefs.SetFloat("sen_value",val);
        set_value();
    }
    //sets the value in Mouselook script and also in sensitivity value
    public void set_value()
    {
        float val2;
        // On first run this stores 1, shows the slider at 0.5 and gives MouseLook a sensitivity of
        // 1.
        if (!PlayerPrefs.HasKey("sen_value"))
        {
            PlayerPrefs.SetFloat("sen_value", 1f);
            val2 = 0.5f;
        }
        else
        {
            val2 = (PlayerPrefs.GetFloat("sen_value"));
            val2 = val2 / 2f;
        }

        sen_slider.value = val2;
        MouseLook.sensitivity = val2 * 2;
    }
}
