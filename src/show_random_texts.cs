using UnityEngine;
using UnityEngine.UI;
//this class prints random strings to the UI text component
public class show_random_texts : MonoBehaviour {

    //texts to print
    public string[] texts;

    //printing object
    Text my_text;

    //random number to genearte
    int random_number;
	// Use this for initialization
	void Start () {
        //get the printing object
        if (gameObject.GetComponent<Text>() != null)
        {
            my_text = gameObject.GetComponent<Text>();
        }

        //generate the random number for array length
        random_number = Random.Range(0, texts.Length);

        //assigning the random value
        my_text.text = texts[random_number];

	}
	
	// Update is called once per frame
	void Update () {

       
	}
}
