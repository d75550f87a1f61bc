// The host: it does the engine's part for the game's two scenes on the engine stand-in in stubs/.
// dotnet run --project example -- [SCENE]   (MainMenu when none is given)
// Reads commands from standard input: `wait S`, `OBJECT METHOD [ARG]` (a button click) and `show`.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        Engine.Load(args.Length > 0 ? args[0] : "MainMenu");
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) Command(line);
    }

    public static void Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            Engine.Run(seconds);
        else if (words.Length == 1 && words[0] == "show")
            Show();
        else if (words.Length >= 2)
            Click(words[0], words[1], string.Join(" ", words.Skip(2)));
        else
            Console.WriteLine("commands: wait S | show | OBJECT METHOD [ARG]");
    }

    /// <summary>What a button does: the method is sent to the active object that holds it.</summary>
    static void Click(string objectName, string method, string arg)
    {
        var target = GameObject.Find(objectName);
        if (!target) { Console.WriteLine("no active object named " + objectName); return; }
        if (arg.Length == 0) target.SendMessage(method);
        else if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float number)) target.SendMessage(method, number);
        else target.SendMessage(method, arg);
        Engine.EndOfFrame();
    }

    static void Show()
    {
        Console.WriteLine("skybox: " + (RenderSettings.skybox ? RenderSettings.skybox.name : "none"));
        foreach (var root in Engine.Roots.ToArray()) Show(root.transform, 0);
    }

    static void Show(Transform t, int depth)
    {
        if (!t.gameObject.activeInHierarchy) return;
        string text = t.GetComponent<Text>()?.text ?? t.GetComponent<TextMesh>()?.text;
        Console.WriteLine(new string(' ', 2 * depth) + t.gameObject.name + (text != null ? ": " + text : ""));
        for (int i = 0; i < t.GetChildCount(); i++) Show(t.GetChild(i), depth + 1);
    }
}
