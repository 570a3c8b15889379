/*
 * Builds the runner scene and steps one frame so its scripts wake and start. It then reads console
 * lines until input ends, turning each command into a swipe, a tilt, a click, a key or stepped
 * time, and prints the scene's state line after each.
 */
using System;
using System.Globalization;
using UnityEngine;

// Does the engine's part for the runner's scene: builds it, then plays it from typed commands, one a line.
var scene = new RunnerScene();
Engine.Step();
Console.WriteLine(scene.Line());
const string commands = "commands: start, left, right, up, down, tilt X, pause, back, revive, wait S";

string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    float number = 0;
    // The number parses with the invariant culture, so "wait 1.5" reads the same in any locale;
    // tilt or wait without a valid number falls to the default case.
    bool hasNumber = words.Length > 1 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
    switch (words[0])
    {
        case "start": scene.status.StartGame(); break;
        case "left": RunnerScene.Swipe(-150, 0); break;
        case "right": RunnerScene.Swipe(150, 0); break;
        case "up": RunnerScene.Swipe(0, 150); break;
        case "down": RunnerScene.Swipe(0, -150); break;
        case "tilt" when hasNumber: Input.acceleration = new Vector3(number, 0, 0); break;
        case "pause": scene.buttons.OnClick(); break;
        case "back": Input.PressKey(KeyCode.Escape); Engine.Run(0.1f); break;
        case "revive": scene.status.revive(); break;
        case "wait" when hasNumber: Engine.Run(number); break;
        // continue skips the state line, so an unknown command prints only the command list.
        default: Console.WriteLine(commands); continue;
    }
    Console.WriteLine(scene.Line());
}
