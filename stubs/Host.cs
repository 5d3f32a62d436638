// Stand-in for the Unity engine, not the engine: the player loop that the host (the example, the tests) drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        // every line the stand-ins printed
        public static List<string> log = new List<string>();

        // builds the scene of a build index; set by the host
        public static Action<int> load_scene;

        // the objects of the loaded scene, in the order they were made
        internal static List<GameObject> objects = new List<GameObject>();

        // the mouse click that the next frame's GUI takes, in screen points from the top left
        internal static Vector3? click;

        public static void Click(float x, float y)
        {
            click = new Vector3(x, y, 0);
        }

        // one frame: a pending scene load, then Awake and OnEnable, Start, Update and OnGUI
        public static void Frame()
        {
            if (SceneManager.pending >= 0)
            {
                SceneManager.active = SceneManager.pending;
                SceneManager.pending = -1;
                objects.Clear();
                load_scene(SceneManager.active);
            }
            foreach (GameObject o in objects.ToArray())
            {
                o.sync();
            }
            foreach (Behaviour b in live())
            {
                if (!b.started && b.enabled_state)
                {
                    b.started = true;
                    call(b, "Start");
                }
            }
            foreach (Behaviour b in live())
            {
                if (b.enabled_state) call(b, "Update");
            }
            foreach (Behaviour b in live())
            {
                if (b.enabled_state) call(b, "OnGUI");
            }
            click = null;
        }

        static Behaviour[] live()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents(typeof(Behaviour))).Cast<Behaviour>().ToArray();
        }

        // calls a method of that name and argument count, private too; false when the component has none
        internal static bool call(Component c, string method, params object[] args)
        {
            MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            if (m == null) return false;
            try
            {
                m.Invoke(c, args);
            }
            catch (TargetInvocationException e)
            {
                print(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + c.GetType().Name + "." + method + ")");
            }
            return true;
        }

        internal static void print(string line)
        {
            log.Add(line);
            Console.WriteLine(line);
        }
    }
}
