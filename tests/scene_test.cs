using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//each test starts on fresh prefs with the menu scene loaded as the example loads it
public class scene_test {

    protected main_menu_1 menu;

    public scene_test()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Application.quit = false;
        load(0);
    }

    protected void load(int index)
    {
        scenes.load(index);
        menu = Object.FindObjectOfType(typeof(main_menu_1)) as main_menu_1;
        Host.log.Clear();
    }

    protected static GameObject obj(string name)
    {
        return GameObject.Find(name);
    }

    protected static T get<T>(string name)
    {
        return obj(name).GetComponent<T>();
    }

    protected static bool logged(string line)
    {
        return Host.log.Contains(line);
    }
}
