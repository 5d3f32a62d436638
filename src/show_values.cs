using UnityEngine;
using UnityEngine.UI;

//this class collects various values from the PlayerPrefs and prints it where the script is attached 
public class show_values : MonoBehaviour {

    //types of values to show
    public enum value_type
    {
        coins,
        stars,
        medic,
        airstrike
    };
    //the type of value to show
    public value_type type;

    //coins count
    int coins_count;

    
    //medic pack count variable
    int medic;

    //air strike count
    int airstrike;

    //printing object
    public Text text;

    //count of stars collected
    int total_str;
    // Use this for initialization
    void Awake()
    {
        // Awake caches the counts, but show re-reads PlayerPrefs on every call, so the display
        // follows purchases made after Awake.
        coins_count = PlayerPrefs.GetInt("total_coins");
        airstrike = PlayerPrefs.GetInt("air_strike_count");
        medic = PlayerPrefs.GetInt("medic_pack_count");
        show();
    }
	void Start () {
        show();
	}

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Refreshes counters that were inactive when another script refreshed the active ones.
    /// </summary>
    void OnEnable()
    {
        show();
    }
    //shows the relevant value
    public void show()
    {
        if (type == value_type.coins)
        {
            coins_count = PlayerPrefs.GetInt("total_coins");
            text.text = coins_count.ToString();
        }
        else if (type == value_type.airstrike)
        {
            airstrike = PlayerPrefs.GetInt("air_strike_count");
            text.text = airstrike.ToString();
        }
        else if (type == value_type.medic)
        {
            medic = PlayerPrefs.GetInt("medic_pack_count");
            text.text = medic.ToString();
        }
        else if (type == value_type.stars)
        {
            cal_stars();
            text.text = total_str.ToString();
        }
        else
        {
            Debug.Log("select your type");
        }
    }

    //calcluates the total count of strs stored in PlayerPrefs
    public void cal_stars()
    {

        // Each of the three star strings must hold at least 31 characters. Index 0 is never read;
        // positions 1 to 30 are summed.
        int array_length = 30;
        int str_count = 0 ;
        string str_s = PlayerPrefs.GetString("stars_value1");

        for (int i = 1; i <= array_length; i++)
        {
            char digit = str_s[i];
            // GetNumericValue returns -1 for a non-digit, so such a character lowers the total by
            // one.
            int val = (int)char.GetNumericValue(digit);
            str_count = str_count + val;
        }

        str_s = PlayerPrefs.GetString("stars_value2");

        for (int i = 1; i <= array_length; i++)
        {
            char digit = str_s[i];
            int val = (int)char.GetNumericValue(digit);
            str_count = str_count + val;
        }

        str_s = PlayerPrefs.GetString("stars_value3");

        for (int i = 1; i <= array_length; i++)
        {
            char digit = str_s[i];
            int val = (int)char.GetNumericValue(digit);
            str_count = str_count + val;
        }

        total_str = str_count;
    }
}
