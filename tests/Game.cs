using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program as the player does, in a folder of its own holding the shipped Txt files,
/// and types the player's commands.
/// </summary>
static class Game
{
    public static readonly string Root = Path.Combine(Path.GetTempPath(), "robot-settings-tests");

    static Game()
    {
        Scenes.Register();
    }

    public static void Start()
    {
        if (Directory.Exists(Root))
        {
            Directory.Delete(Root, true);
        }
        Directory.CreateDirectory(Root + "/Txt");
        foreach (string file in Directory.GetFiles(AppContext.BaseDirectory + "Txt"))
        {
            File.Copy(file, Root + "/Txt/" + Path.GetFileName(file));
        }
        Application.dataPath = Root + "/Data";
        Application.platform = RuntimePlatform.WindowsPlayer;
        Application.quit = false;
        SceneManager.LoadScene("Load");
        SceneManager.Frame();
    }

    // Each command, then one frame, as the player runs them; an error fails the test.
    public static void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Player.Command(command);
            SceneManager.Frame();
        }
    }

    public static string Scene => SceneManager.current;

    public static T Get<T>(string field, string obj = "Canvas") where T : UnityEngine.Object
    {
        return (T)SceneManager.objects.Find(o => o.name == obj).widgets.Find(w => w.name == field);
    }

    public static string Text(string field)
    {
        return Get<UnityEngine.UI.Text>(field).text;
    }

    public static string Input(string field, string obj = "Canvas")
    {
        return Get<UnityEngine.UI.InputField>(field, obj).text;
    }
}
