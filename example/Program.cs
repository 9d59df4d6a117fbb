// The host's part of the tour: opens scene 0, then runs the player's commands from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Resources.Load and other dataPath lookups resolve against the src folder under the working
// directory.
Application.dataPath = Path.GetFullPath("src");
Scenes.Register();
// Open builds scene 0 at once; the frame after it runs the Starts before any command is read.
SceneManager.Open(0);
PlayerLoop.Frame();

string line;
// Stops at the end of input, or before the next read once a behaviour has called Application.Quit.
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    // Everything after the command word, inner spaces kept: "show Main Camera" gives "Main
    // Camera".
    string rest = line.Trim().Substring(words[0].Length).Trim();
    // Parses with a '.' decimal point whatever the culture; a missing word throws
    // IndexOutOfRangeException, which is reported below.
    float Number(int k) => float.Parse(words[k], CultureInfo.InvariantCulture);
    GameObject target = GameObject.Find(rest);
    try
    {
        switch (words[0])
        {
            case "mouse":
                Input.mousePosition = new Vector3(Number(1), Number(2), 0);
                break;
            case "press":
                Input.Press(Enum.Parse<KeyCode>(rest));
                break;
            case "release":
                Input.Release(Enum.Parse<KeyCode>(rest));
                break;
            case "axis":
                // The axis name is all but the last word: "axis Mouse Y 1" sets "Mouse Y" to 1.
                Input.SetAxis(rest.Substring(0, rest.LastIndexOf(' ')), Number(words.Length - 1));
                break;
            case "frame":
                Scenes.Frames(words.Length > 1 ? int.Parse(words[1]) : 1);
                break;
            case "click":
                Scenes.Click(Number(1), Number(2));
                break;
            case "load":
                // Opens at once, with no frame; an unregistered index throws KeyNotFoundException.
                SceneManager.Open(int.Parse(words[1]));
                break;
            // The guarded cases come first, so a ui or show that names no object falls through to
            // the message below.
            case "ui" when target != null:
                Scenes.UiClick(target);
                break;
            case "show" when target != null:
                Show(target);
                break;
            case "ui":
            case "show":
                Console.WriteLine("no object named " + rest);
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
    }
    catch (Exception e) when (e is FormatException or ArgumentException or IndexOutOfRangeException or KeyNotFoundException)
    {
        // Only these exception types are caught; any other, including one a behaviour throws
        // during a frame, ends the program.
        Console.WriteLine("cannot read: " + line);
    }
}
if (Application.quitRequested)
{
    Console.WriteLine("quit");
}

static void Show(GameObject target)
{
    string text = target.name + ": active " + target.activeInHierarchy + ", position " + target.transform.position + ", rotation " + target.transform.rotation.eulerAngles;
    if (target.GetComponent<Renderer>() is Renderer renderer)
    {
        // A missing material prints an empty name.
        text += ", material " + renderer.sharedMaterial?.name;
    }
    if (target.GetComponent<Text>() is Text label)
    {
        text += ", text \"" + label.text + "\"";
    }
    if (target.GetComponent<Image>() is Image image)
    {
        text += ", sprite " + (image.sprite?.name ?? "none");
    }
    Console.WriteLine(text + ", cursor " + (Cursor.visible ? "visible" : "hidden"));
}
