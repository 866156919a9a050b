// The start: registers the two scenes with the Unity stand-in (the build settings' scene list),
// loads the menu, then reads the player's input, one command a line, until the input ends.
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main() => Run(Console.In);

    public static void Run(TextReader input)
    {
        Host.Scenes[0] = Scenes.Menu;
        Host.Scenes[1] = Scenes.Game;
        SceneManager.LoadScene(0);
        Host.Frame(); // loads the menu at the end of the frame
        Host.Frame(); // the menu's Start
        for (string line; (line = input.ReadLine()) != null;)
        {
            try
            {
                Do(line);
            }
            catch (Exception e)
            {
                Console.WriteLine($"can't do \"{line.Trim()}\": {e.Message}");
            }
        }
    }

    /// <summary>press METHOD [N], drag ITEM > TARGET, wait SECONDS, key KEY, click X Y, look NAME;
    /// a note in brackets after the command is left out, as in shared/PLAY.md ("(1)" in a name stays).</summary>
    static void Do(string line)
    {
        var words = Regex.Replace(line, @"\s+\((?!\d+\)).*$", "").Trim().Split(' ', 2);
        var rest = words.Length > 1 ? words[1] : "";
        var parts = rest.Split(' ');
        switch (words[0])
        {
            case "":
                break;
            case "press":
                Host.Press(parts[0], parts.Length > 1 ? int.Parse(parts[1]) : null);
                break;
            case "drag":
                var names = rest.Split(" > ");
                Host.Drag(names[0], names[1]);
                break;
            case "wait":
                Host.Wait(double.Parse(rest, CultureInfo.InvariantCulture));
                break;
            case "key":
                Host.Key(Enum.Parse<KeyCode>(rest));
                break;
            case "click":
                Host.Click(float.Parse(parts[0], CultureInfo.InvariantCulture), float.Parse(parts[1], CultureInfo.InvariantCulture));
                break;
            case "look":
                Host.Look(rest);
                break;
            default:
                throw new ArgumentException("unknown command");
        }
    }
}
