using UnityEngine;

//decides whether the extra ads show: on and after the release date
public class read_date : MonoBehaviour {

    public static bool dev_release;

    //the release date
    public int year, month, day;

    void Start () {
        dev_release = System.DateTime.Today >= new System.DateTime(year, month, day);
    }
}
