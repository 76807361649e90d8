// The start: loads the Loading scene and runs the game on the engine stand-in, one typed command a
// line (see README.md), until the input ends, "quit", or the game quits.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

Host.Register();
SceneManager.LoadScene("Loading");
Engine.Frame();
string line;
while (!Application.hasQuit && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0 || words[0].StartsWith("#")) continue;
    Console.WriteLine("> " + line);
    switch (words[0])
    {
        case "frames":
            for (int i = int.Parse(words[1]); i > 0; i--) Engine.Frame();
            break;
        case "click":
            Host.Click(words[1], words.Length > 2 ? words[2] : null);
            break;
        case "key":
            Input.held.Add(words[1]);
            break;
        case "hit":
            Host.Hit(words[1]);
            break;
        case "pref":
            PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
            break;
        case "show":
            Host.Show();
            break;
        case "quit":
            return;
        default:
            Console.WriteLine("Commands: frames N, click Method [arg], key NAME, hit Target|Bottle|Bulleye, pref KEY N, show, quit");
            break;
    }
}
