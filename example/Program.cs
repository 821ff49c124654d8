// The start: plays the Unity player's part. It builds the scenes that the scripts load by name,
// wiring their fields as the editor would, and runs the game from typed commands.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// The menu scene is built, woken and started before the first printout, so every command below
// acts on a loaded scene.
player.build();
SceneManager.load("main");
player.print();
// One command is read per line, and the loop ends when standard input closes and ReadLine returns
// null.
for (string line; (line = Console.ReadLine()) != null;) player.run(line);

public static class player
{
    /// <summary>
    /// One sixteenth of a second is exact in binary, so sums of steps such as turns and timers stay
    /// exact; wait 1 runs 16 frames.
    /// </summary>
    const float step = 0.0625f;
    const string usage = "not a command or button here; commands: wait SECONDS, tap X Y, press METHOD";

    public static void build()
    {
        // The menu script's circ field points at a separate object built after the menu one, and
        // both join the scene list.
        SceneManager.scenes["main"] = () => add<masterscript>("menu").circ = new GameObject("circ");
        // Both round scenes share one builder, so they hold the same objects.
        SceneManager.scenes["newpark"] = SceneManager.scenes["newbeach"] = round;
        SceneManager.scenes["passscene"] = () =>
        {
            new GameObject("finalscore", typeof(Text), typeof(passscene));
            new GameObject("praise", typeof(Text), typeof(wow));
        };
    }

    static void round()
    {
        var cam = new GameObject("camera", typeof(Camera), typeof(AudioSource), typeof(camerascript)).GetComponent<camerascript>();
        cam.playgm = new GameObject("play");
        cam.suspendgm = new GameObject("pause");
        cam.suspendgm.SetActive(false);
        var box = add<balloonboxscript>("box");
        // The box sits ten units straight ahead of the camera, which starts at the origin facing
        // along z, so a tap near 0 0 sends a ray through whatever spawns there.
        box.transform.position = new Vector3(0, 0, 10);
        // Both templates are taken out of the scene list, so they get no Awake, Start or Update
        // and are never hit by a ray; only their clones take part.
        box.gm1 = prefab(new GameObject("balloon", typeof(Rigidbody), typeof(Renderer), typeof(balloonscript)));
        box.gm2 = prefab(new GameObject("ball", typeof(Rigidbody), typeof(Renderer)));
        new GameObject("score", typeof(Text), typeof(score));
        new GameObject("timer", typeof(Text), typeof(timerscript));
        var select = add<selectborb>("select");
        select.ballimg = new GameObject("ballimg");
        select.balloonimg = new GameObject("balloonimg");
        new GameObject("music", typeof(AudioSource), typeof(musicplayscript));
    }

    static T add<T>(string name) => new GameObject(name, typeof(T)).GetComponent<T>();

    /// <summary>
    /// The GameObject constructor adds every new object to the scene, so a template has to be
    /// removed again to stay inert.
    /// </summary>
    static GameObject prefab(GameObject g)
    {
        SceneManager.objects.Remove(g);
        return g;
    }

    public static void run(string line)
    {
        // Empty words are dropped, so extra spaces do no harm; a blank line has no first word and
        // falls through to the usage text.
        var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (word.FirstOrDefault())
            {
                case "wait":
                    // Seconds become a whole count of frames by rounding: 1.9375 / 0.0625 gives 31
                    // frames, 0.03 gives 0.48 and runs none, and a negative time runs none.
                    for (var n = Math.Round(float.Parse(word[1]) / step); n > 0; n--) SceneManager.frame(step);
                    break;
                case "tap":
                    // The touch lasts exactly one frame and is cleared afterwards, so a script
                    // reading touches sees it once.
                    Input.touches = new[] { new Touch { position = new Vector2 { x = float.Parse(word[1]), y = float.Parse(word[2]) } } };
                    SceneManager.frame(step);
                    Input.touches = new Touch[0];
                    break;
                case "press":
                    // This stands in for a UI button: it takes the first script on any scene
                    // object, hidden ones included, whose own class declares a public instance
                    // method of that name; inherited methods don't count.
                    var button = SceneManager.objects.SelectMany(o => o.parts.OfType<MonoBehaviour>())
                        .Select(s => (s, m: s.GetType().GetMethod(word[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)))
                        .FirstOrDefault(b => b.m != null);
                    if (button.m == null) goto default;
                    // The method is called with no arguments, then one frame runs so that a scene
                    // change it asks for takes effect before the printout.
                    button.m.Invoke(button.s, null);
                    SceneManager.frame(step);
                    break;
                default:
                    Console.WriteLine(usage);
                    return;
            }
        }
        catch (Exception e) when (e is FormatException or IndexOutOfRangeException)
        {
            Console.WriteLine(usage);
            return;
        }
        print();
    }

    public static void print()
    {
        Console.WriteLine("scene " + SceneManager.scene);
        // Hidden objects are left out, and templates never appear because they are not in the
        // list.
        foreach (var g in SceneManager.objects.Where(o => o.activeSelf))
        {
            var line = $"  {g.name} at {g.transform.position}";
            if (g.GetComponent<Renderer>() is Renderer r) line += " colour " + r.material.color;
            if (g.GetComponent<Text>() is Text t) line += $" text \"{t.text}\" colour {t.color}";
            if (g.GetComponent<Camera>() != null) line += " turned " + g.transform.eulerAngles.y;
            Console.WriteLine(line);
        }
    }
}
