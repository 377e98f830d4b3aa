// The example host: it does the Unity engine's part for these scripts. It loads scene N, then
// reads the player's commands from standard input, one a line, until the input ends.
using System;
using System.Globalization;
using UnityEngine;

if (args.Length != 1 || !int.TryParse(args[0], out int level) || !Scenes.Load(level))
{
    Console.WriteLine("usage: dotnet run --project example -- N, where N is a scene from 2 to 10");
    return 1;
}
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    switch (words.Length == 0 ? "" : words[0])
    {
        case "":
            break;
        case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
            Engine.Run(seconds);
            break;
        case "click":
            if (Named(words, 1) is GameObject clicked) Engine.Click(clicked);
            break;
        case "press":
            if (Named(words, 1) is GameObject pressed) Engine.Press(pressed);
            break;
        case "move":
            if (Named(words, 1) is GameObject point) Engine.Move(point);
            break;
        case "release":
            Engine.Release();
            break;
        case "drag":
            if (Named(words, 1) is GameObject dragged && Named(words, 2) is GameObject target) Engine.Drag(dragged, target);
            break;
        case "send" when words.Length == 2:
            Scenes.Root.SendMessage(words[1]);
            break;
        case "show":
            if (Named(words, 1) is GameObject shown)
            {
                Vector3 p = shown.transform.position;
                tk2dSprite sprite = shown.GetComponent<tk2dSprite>();
                string alpha = sprite == null ? "" : FormattableString.Invariant($" alpha={sprite.color.a:0.##}");
                Console.WriteLine(FormattableString.Invariant($"{shown.name} x={p.x:0.##} y={p.y:0.##} scale={shown.transform.localScale.x:0.##}{alpha}"));
            }
            break;
        default:
            Console.WriteLine("unknown command: " + line);
            break;
    }
    // A level asked for that the host has is loaded; 0 (home) and 1 (the first scene) are not here.
    if (Application.requestedLevel >= 0 && !Scenes.Load(Application.requestedLevel)) Application.requestedLevel = -1;
}
return 0;

static GameObject Named(string[] words, int index)
{
    GameObject found = words.Length > index ? GameObject.Find(words[index]) : null;
    if (found == null) Console.WriteLine("no object named " + (words.Length > index ? words[index] : "(missing)"));
    return found;
}
