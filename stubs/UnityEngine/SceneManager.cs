// Stand-in for Unity's engine: not Unity. Builds a scene from the scene list that the player
// registers, as Unity builds one from its scene file, and runs its scripts' Start and Update.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
        // Each scene: its objects, each with the scripts on it in the order their Start runs.
        internal static readonly Dictionary<string, (string name, Type[] scripts)[]> scenes = new Dictionary<string, (string name, Type[] scripts)[]>();
        internal static string current;
        internal static List<GameObject> objects = new List<GameObject>();
        static string pending;
        static int depth;

        // Takes effect when the Start, Update, button or coroutine that calls it returns.
        public static void LoadScene(string sceneName)
        {
            pending = sceneName;
            Flush();
        }

        // Runs a button's call; a scene it loads is built when it returns.
        internal static void Call(Action call)
        {
            Guarded(call);
            Flush();
        }

        // One frame: every script's Update, until one of them loads another scene.
        internal static void Frame()
        {
            Call(() =>
            {
                foreach (MonoBehaviour script in Scripts())
                {
                    Send(script, "Update");
                    if (pending != null)
                    {
                        return;
                    }
                }
            });
        }

        internal static IEnumerable<MonoBehaviour> Scripts()
        {
            foreach (GameObject o in objects.ToArray())
            {
                foreach (MonoBehaviour script in o.scripts)
                {
                    yield return script;
                }
            }
        }

        static void Guarded(Action call)
        {
            depth++;
            try
            {
                call();
            }
            finally
            {
                depth--;
            }
        }

        static void Flush()
        {
            while (depth == 0 && pending != null)
            {
                Build();
            }
        }

        static void Build()
        {
            string sceneName = pending;
            pending = null;
            if (!scenes.TryGetValue(sceneName, out var list))
            {
                throw new ArgumentException("Scene '" + sceneName + "' is not in the scene list");
            }
            current = sceneName;
            objects = new List<GameObject>();
            foreach (var (name, types) in list)
            {
                GameObject o = new GameObject { name = name };
                foreach (Type type in types)
                {
                    o.scripts.Add((MonoBehaviour)Activator.CreateInstance(type));
                }
                objects.Add(o);
            }
            foreach (GameObject o in objects)
            {
                foreach (MonoBehaviour script in o.scripts)
                {
                    Wire(o, script);
                }
            }
            foreach (MonoBehaviour script in Scripts())
            {
                Guarded(() => Send(script, "Start"));
                if (pending != null)
                {
                    return;
                }
            }
        }

        // Gives each serialized widget field the object's widget of that name, and each script
        // field the scene's script of that type.
        static void Wire(GameObject o, MonoBehaviour script)
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!field.IsPublic && !field.IsDefined(typeof(SerializeField)))
                {
                    continue;
                }
                if (typeof(MonoBehaviour).IsAssignableFrom(field.FieldType))
                {
                    foreach (MonoBehaviour other in Scripts())
                    {
                        if (field.FieldType.IsInstanceOfType(other))
                        {
                            field.SetValue(script, other);
                            break;
                        }
                    }
                }
                else if (typeof(Object).IsAssignableFrom(field.FieldType))
                {
                    Object widget = o.widgets.Find(w => w.name == field.Name);
                    if (widget == null)
                    {
                        widget = (Object)Activator.CreateInstance(field.FieldType);
                        widget.name = field.Name;
                        o.widgets.Add(widget);
                    }
                    field.SetValue(script, widget);
                }
            }
        }

        // Calls a script's own Start or Update, if it has one; one that returns IEnumerator runs as
        // a coroutine.
        static void Send(MonoBehaviour script, string method)
        {
            MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (info == null)
            {
                return;
            }
            object result = info.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
            if (result is IEnumerator routine)
            {
                script.StartCoroutine(routine);
            }
        }
    }
}
