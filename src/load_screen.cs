using UnityEngine;
using UnityEngine.SceneManagement;

//the loading panel, which loads a scene asynchronously
public class load_screen : MonoBehaviour {

    //loads the scene of that build index
    public void start_loading(string scene_number)
    {
        SceneManager.LoadSceneAsync(int.Parse(scene_number));
    }

    //loads the active scene again
    public void start_loading_loaded()
    {
        SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().buildIndex);
    }
}
