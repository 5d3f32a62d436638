/*
 * Runs the game's scripts from standard input. It loads scene 0 and runs its first frame. Then,
 * for each non-blank line, it runs the command, advances one Host frame and prints the active
 * panels, every active Text, each visible music or sound button's colour and sprite, and the time
 * scale. A command either posts a click for the next frame's immediate-mode GUI or calls a method
 * by name on an active object's scripts. The loop stops at end of input or once Application.Quit
 * sets quit.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

//plays Unity's part: loads the menu, then a command a line, a frame after each, and prints what a player sees
public class Program {

    static void Main()
    {
        scenes.load(0);
        print_state();
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            Console.WriteLine("> " + line);
            try
            {
                run(words);
            }
            catch (Exception e)
            {
                // MethodInfo.Invoke wraps a handler's exception in a TargetInvocationException, so
                // unwrapping it prints the handler's own exception type and message; the loop then
                // goes on.
                e = e.InnerException ?? e;
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
            // A frame runs after every command, even a failed one, so a scene load the command
            // queued and a posted click are both taken before the state prints.
            Host.Frame();
            print_state();
        }
    }

    //click X Y, or OBJECT HANDLER [ARG]: a button whose On Click calls HANDLER on OBJECT's scripts
    static void run(string[] words)
    {
        if (words[0] == "click")
        {
            Host.Click(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
            return;
        }
        GameObject target = GameObject.Find(words[0]);
        if (target == null)
        {
            Console.WriteLine("unknown object " + words[0]);
            return;
        }
        string arg = words.Length > 2 ? words[2] : null;
        bool found = false;
        foreach (Component script in target.GetComponents(typeof(MonoBehaviour)))
        {
            // GetMethod sees public methods only, so Unity callbacks such as a private Update
            // cannot be called this way; a script without the method is skipped.
            MethodInfo handler = script.GetType().GetMethod(words[1]);
            if (handler == null) continue;
            found = true;
            ParameterInfo[] parameters = handler.GetParameters();
            if (parameters.Length == 0)
            {
                //a slider's On Value Changed: the new value, then the handler
                if (arg != null) target.GetComponent<Slider>().value = float.Parse(arg, CultureInfo.InvariantCulture);
                handler.Invoke(script, null);
            }
            else
            {
                handler.Invoke(script, new object[] { argument(arg, parameters[0].ParameterType) });
            }
        }
        if (!found) Console.WriteLine("unknown handler " + words[1] + " on " + words[0]);
    }

    //a number or word, or the object of that name, or its component of the handler's type
    static object argument(string arg, Type type)
    {
        // For example, ARG 3 for an int parameter gives 3, and ARG coins_counter for a Text
        // parameter gives that active object's Text.
        if (type == typeof(GameObject)) return GameObject.Find(arg);
        if (typeof(Component).IsAssignableFrom(type)) return GameObject.Find(arg).GetComponent(type);
        return Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
    }

    static void print_state()
    {
        Console.WriteLine("panels: " + string.Join(" ", scenes.panels.Where(p => p.activeInHierarchy).Select(p => p.name)));
        foreach (Text text in UnityEngine.Object.FindObjectsOfType(typeof(Text)))
        {
            Console.WriteLine("  " + text.gameObject.name + ": " + text.text);
        }
        main_menu_1 menu = UnityEngine.Object.FindObjectOfType(typeof(main_menu_1)) as main_menu_1;
        if (menu != null)
        {
            // These buttons sit under the settings panel, so they print only while that panel is
            // open.
            foreach (GameObject button in menu.settings_music_btn.Concat(menu.settings_sound_btn).Where(b => b.activeInHierarchy))
            {
                Image image = button.GetComponent<Image>();
                Console.WriteLine("  " + button.name + ": " + image.color + " " + (image.sprite == null ? "no sprite" : image.sprite.name));
            }
        }
        Console.WriteLine("  timeScale: " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
    }
}
