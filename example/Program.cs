using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// Each line: "KEY [N]" holds KEY for the first of N frames, "N" waits N frames, "facebook" or "web" clicks a button.
Scenes.Register();
SceneManager.LoadScene("title screen");
Engine.Frame();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    var click = words[0] == "facebook" || words[0] == "web" ? Engine.objects.Select(o => o.GetComponent<Click>()).FirstOrDefault(c => c != null) : null;
    if (words[0] == "facebook")
        click?.OnclickFB();
    else if (words[0] == "web")
        click?.OnclickWeb();
    else
    {
        bool wait = int.TryParse(words[0], out int frames);
        if (!wait)
            frames = words.Length > 1 ? int.Parse(words[1]) : 1;
        for (int i = 0; i < frames && !Engine.quit; i++)
            Engine.Frame(i == 0 && !wait ? words[0] : null);
    }
    // What moves on the screen, after the frames played.
    Console.WriteLine(string.Join("  ", Engine.objects.Where(o => o.GetComponent<Rigidbody2D>() != null).Select(o => o.name + " " + (Vector2)o.transform.position)));
}
