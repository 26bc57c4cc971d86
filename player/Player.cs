using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the host's part for the scripts: registers the scene list, loads scene Load, then runs one
/// typed command a line (show, click, set, quit) and one frame after each.
/// </summary>
public static class Player
{
    public static void Main()
    {
        Scenes.Register();
        // Nothing is running yet, so LoadScene builds Load and runs its scripts' Start at once; Do
        // then adds the first frame.
        Do(() => SceneManager.LoadScene("Load"));
        string line;
        // Stops once a script has called Application.Quit, when input ends, or on a line that is
        // quit after trimming.
        while (!Application.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Do(() => Command(line));
        }
    }

    // Runs a step and one frame after it; an error is printed and the player goes on.
    public static void Do(Action step)
    {
        // Taken before the step, so a scene that was built before its Start threw still gets its
        // Scene line.
        string scene = SceneManager.current;
        try
        {
            step();
            SceneManager.Frame();
        }
        catch (Exception e)
        {
            Console.WriteLine("Error: " + e.GetType().Name + ": " + e.Message);
        }
        if (SceneManager.current != scene)
        {
            Console.WriteLine("Scene: " + SceneManager.current);
        }
    }

    public static void Command(string line)
    {
        // At most three words, so a set value keeps its spaces: set IF a b gives set, IF and a b.
        // click X Y also has three words and falls through to Unknown command, as does an empty
        // line.
        string[] words = line.TrimStart().Split(' ', 3);
        if (words[0] == "show")
        {
            Show();
        }
        else if (words[0] == "click" && words.Length == 2)
        {
            Click(words[1]);
        }
        else if (words[0] == "set" && words.Length >= 2)
        {
            // set with no value passes an empty string, which clears an InputField but makes the
            // number and bool parses in Set throw.
            Set(words[1], words.Length == 3 ? words[2] : "");
        }
        else
        {
            Console.WriteLine("Unknown command: " + line);
        }
    }

    static void Show()
    {
        Console.WriteLine("Scene: " + SceneManager.current);
        foreach (GameObject o in SceneManager.objects)
        {
            foreach (UnityEngine.Object widget in o.widgets)
            {
                // Newlines are escaped so each widget stays on one output line.
                Console.WriteLine(o.name + "." + widget.name + " = " + Holds(widget).Replace("\n", "\\n"));
            }
        }
        if (!string.IsNullOrEmpty(GUIUtility.systemCopyBuffer))
        {
            Console.WriteLine("Clipboard = " + GUIUtility.systemCopyBuffer.Replace("\n", "\\n"));
        }
    }

    static string Holds(UnityEngine.Object widget)
    {
        switch (widget)
        {
            case Text text: return text.text;
            case InputField input: return input.text;
            case Slider slider: return slider.value.ToString(CultureInfo.InvariantCulture);
            case Toggle toggle: return toggle.isOn.ToString();
            case Dropdown dropdown:
                // The stub does not keep value inside the options, so an index of 5 with three
                // options shows as 5 and an empty option.
                string option = dropdown.value >= 0 && dropdown.value < dropdown.options.Count ? dropdown.options[dropdown.value] : "";
                return dropdown.value + " " + option;
            case TMPro.TextMeshProUGUI text: return text.text;
            case TMPro.TMP_Dropdown dropdown: return dropdown.value.ToString();
            default: return "(button)";
        }
    }

    // Presses the button that calls the scene's public method NAME, or Script.NAME.
    static void Click(string name)
    {
        string[] parts = name.Split('.', 2);
        string method = parts[parts.Length - 1];
        List<(MonoBehaviour script, MethodInfo info)> found = new List<(MonoBehaviour, MethodInfo)>();
        foreach (MonoBehaviour script in SceneManager.Scripts())
        {
            // Only a public parameterless instance method declared on the script's own class
            // matches; an inherited one does not.
            MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (info != null && info.ReturnType == typeof(void) && (parts.Length == 1 || script.GetType().Name == parts[0]))
            {
                found.Add((script, info));
            }
        }
        if (found.Count != 1)
        {
            Console.WriteLine(found.Count == 0 ? "No button calls " + name : "Several scripts have " + name + ": click Script." + name);
            return;
        }
        // Call holds back a scene the method loads until it returns, and DoNotWrapExceptions lets
        // Do print the method's own exception type instead of TargetInvocationException.
        SceneManager.Call(() => found[0].info.Invoke(found[0].script, BindingFlags.DoNotWrapExceptions, null, null, null));
    }

    // Types into an InputField, moves a Slider, picks a Dropdown index or sets a Toggle.
    static void Set(string field, string value)
    {
        string[] parts = field.Split('.', 2);
        List<UnityEngine.Object> found = new List<UnityEngine.Object>();
        foreach (GameObject o in SceneManager.objects)
        {
            if (parts.Length == 1 || o.name == parts[0])
            {
                // Widgets exist only for fields SceneManager wired, each named after its field, so
                // set IF matches the IF widget of every object unless a prefix narrows it.
                found.AddRange(o.widgets.FindAll(w => w.name == parts[parts.Length - 1]));
            }
        }
        if (found.Count != 1)
        {
            Console.WriteLine(found.Count == 0 ? "No field " + field : "Several objects have " + field + ": set Object." + field);
            return;
        }
        switch (found[0])
        {
            case InputField input: input.text = value; break;
            // The slider parse expects a dot whatever the machine's culture, while the int parses
            // below use the current culture.
            case Slider slider: slider.value = float.Parse(value, CultureInfo.InvariantCulture); break;
            case Dropdown dropdown: dropdown.value = int.Parse(value); break;
            case Toggle toggle: toggle.isOn = bool.Parse(value); break;
            case TMPro.TMP_Dropdown dropdown: dropdown.value = int.Parse(value); break;
            default: Console.WriteLine(field + " cannot be set"); break;
        }
    }
}
