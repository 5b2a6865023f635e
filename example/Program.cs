// The start: loads the menu, then plays the game from commands typed one a line (see README).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

// Builders are only stored here; --reset anywhere among the arguments makes every menu load add
// the progress-wiping objects.
Scenes.Register(args.Contains("--reset"));
Host.Load(0);
string line;
// Ends at end of input or once Application.Quit has set HasQuit, whether from the quit command or
// from game code.
while (!Host.HasQuit && (line = Console.ReadLine()) != null)
{
    // Splits into the command and the trimmed rest, so names with spaces stay whole; a blank line
    // gives no words.
    var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    if (words.Length == 0) continue;
    string argument = words.Length > 1 ? words[1] : "";
    switch (words[0])
    {
        case "click":
        case "hit":
            var target = GameObject.Find(argument);
            var ball = GameObject.Find("Player");
            if (target == null) Console.WriteLine($"no active object named '{argument}'");
            else if (words[0] == "click") Host.Click(target);
            else if (ball == null) Console.WriteLine("no ball in this scene");
            else Host.Hit(ball, target);
            break;
        // Seconds parse in the invariant culture and run as 0.02-second frames, so 1.5 gives 75;
        // unparsable text gets the help line.
        case "wait" when float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
            Host.Run(seconds);
            break;
        case "key" when argument == "escape":
            Host.Press(KeyCode.Escape);
            break;
        // Names match case-insensitively, and IsDefined turns away numbers such as 7 that TryParse
        // would accept.
        case "ad" when Enum.TryParse(argument, true, out ShowResult result) && Enum.IsDefined(result):
            if (!Host.CloseAd(result)) Console.WriteLine("no ad on screen");
            break;
        case "show":
            Show();
            break;
        case "quit":
            Application.Quit();
            break;
        default:
            Console.WriteLine("commands: click NAME, hit NAME, wait SECONDS, key escape, ad finished|skipped|failed, show, quit");
            break;
    }
}
// Also reached at end of input; a second Quit returns at once, as HasQuit is already set.
Application.Quit();

static void Show()
{
    Console.WriteLine($"scene {Host.SceneIndex}");
    foreach (var o in Host.Objects.Where(o => o.activeInHierarchy))
    {
        // Prints label text, else the sprite's name, else the object name alone.
        string text = o.GetComponent<Text>()?.text ?? o.GetComponent<Image>()?.sprite?.name;
        Console.WriteLine(text == null ? $"  {o.name}" : $"  {o.name}: {text}");
    }
    if (GameObject.Find("Player") is GameObject ball) Console.WriteLine($"ball at {ball.transform.position}");
    Console.WriteLine($"volume {AudioListener.volume}");
    Console.WriteLine("prefs " + string.Join(" ", Host.Prefs.Select(p => $"{p.Key}={p.Value}")));
}
