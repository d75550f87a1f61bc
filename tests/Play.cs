using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene as the host does, with the given PlayerPrefs lines, and keeps what it prints.</summary>
static class Play
{
    static StringWriter output;

    public static string Output => output.ToString();

    public static void Scene(string scene, params string[] prefs)
    {
        File.WriteAllLines("PlayerPrefs.txt", prefs);
        Time.timeScale = 1;
        Engine.quit = false;
        EnviormentSetting.isGreenEnviorment = false;
        Console.SetOut(output = new StringWriter());
        Scenes.Register();
        Engine.Load(scene);
    }

    public static void Do(params string[] commands)
    {
        foreach (var command in commands) Program.Command(command);
    }

    public static TruckGamePlay Game => GameObject.Find("GamePlay").GetComponent<TruckGamePlay>();
    public static MainMenu Menu => GameObject.Find("MainMenu").GetComponent<MainMenu>();
    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    public static string Text(string name) => Get<UnityEngine.UI.Text>(name).text;
}
