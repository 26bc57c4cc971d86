// Stand-in for Unity's engine: not Unity. Objects, scripts and the objects of a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // A script tests a widget as a bool: true when it is there.
        public static implicit operator bool(Object exists)
        {
            return exists != null;
        }
    }

    public class ScriptableObject : Object
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public class MonoBehaviour : Object
    {
        // Runs the coroutine through to its end; a yielded IEnumerator runs inside it.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
                if (routine.Current is IEnumerator inner)
                {
                    StartCoroutine(inner);
                }
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        // The widgets of the object, each named after the field that holds it.
        internal readonly List<Object> widgets = new List<Object>();

        public static GameObject Find(string name)
        {
            return SceneManager.objects.Find(o => o.name == name);
        }

        public T GetComponent<T>()
        {
            foreach (MonoBehaviour script in scripts)
            {
                if (script is T found)
                {
                    return found;
                }
            }
            return default(T);
        }
    }
}
