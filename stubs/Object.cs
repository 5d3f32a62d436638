// Stand-in for the Unity engine, not the engine: Unity's base object and its finds over the active objects.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static Object FindObjectOfType(Type type)
        {
            return FindObjectsOfType(type).FirstOrDefault();
        }

        // the array's element type is the asked type
        public static Object[] FindObjectsOfType(Type type)
        {
            Component[] found = Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents(type)).ToArray();
            Object[] typed = (Object[])Array.CreateInstance(type, found.Length);
            Array.Copy(found, typed, found.Length);
            return typed;
        }
    }
}
