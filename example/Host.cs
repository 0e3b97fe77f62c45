// The engine host's part: the build list of scenes made from the game's scripts, and the reader
// that feeds them the touches, keys and collisions typed one command a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// One overlay script type per level, in level order: entry i becomes scene "level" + (i + 1),
    /// so crash4 is the overlay added to the car in level4.
    /// </summary>
    static readonly Type[] overlays =
    {
        typeof(crash), typeof(crash2), typeof(crash3), typeof(crash4), typeof(crash5),
        typeof(crash6), typeof(crash7), typeof(crash8), typeof(crash9), typeof(crash10)
    };

    public static void Main()
    {
        Run(Console.In, Console.Out);
    }

    /// <summary>
    /// Start must come first: it loads scene 0 (mainMenu), which writes that scene's line, and it
    /// resets Engine.quit, which Read checks before taking each line.
    /// </summary>
    public static void Run(TextReader input, TextWriter output)
    {
        Engine.Start(output, Scenes());
        Read(input, output);
    }

    /// <summary>
    /// Load order: index 0 is mainMenu, 1 is levelmenu and 2 to 11 are level1 to level10, so
    /// LoadLevel(2) opens level1. Each name is what show prints and what LoadLevel(string) looks
    /// up.
    /// </summary>
    public static (string name, Action build)[] Scenes()
    {
        var scenes = new List<(string, Action)> { ("mainMenu", MainMenu), ("levelmenu", LevelMenu) };
        for (int level = 1; level <= overlays.Length; level++)
        {
            // Copied into a variable declared inside the loop so that each lambda keeps its own
            // type. Capturing the shared loop counter would leave every lambda reading
            // overlays[10], which is past the end.
            var overlay = overlays[level - 1];
            scenes.Add(("level" + level, () => Level(overlay)));
        }
        return scenes.ToArray();
    }

    /// <summary>
    /// Runs one command per line until the input ends or the game quits. The quit check comes
    /// before ReadLine, so no line after the quitting command is read.
    /// </summary>
    public static void Read(TextReader input, TextWriter output)
    {
        string line;
        while (!Engine.quit && (line = input.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            try
            {
                Execute(words, output);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                // A non-number throws FormatException from Number, and a missing argument, as in a
                // bare "wait", throws IndexOutOfRangeException. Engine.Call does not wrap script
                // exceptions, so these two types thrown by a script during the command are also
                // reported here. Any other exception ends the run.
                output.WriteLine("error: bad arguments to " + words[0]);
            }
        }
    }

    static void Execute(string[] words, TextWriter output)
    {
        switch (words[0])
        {
            case "tap":
                // The words after tap are read as x y pairs, one touch each: "tap 1230 670 1250
                // 690" gives touches at (1230,670) and (1250,690). A trailing lone number makes
                // the last pair read past the end, which is reported as bad arguments.
                Input.Tap(Enumerable.Range(0, words.Length / 2).Select(i => new Vector2(Number(words[2 * i + 1]), Number(words[2 * i + 2]))));
                // Two frames: on the first the touches are Began, Input.Advance turns them Ended
                // for the second, and the next Advance drops them.
                Frames(2);
                break;
            case "key":
                // Enum.TryParse here is case-sensitive and also accepts numbers, so "key 0"
                // presses Escape.
                if (!Enum.TryParse(words[1], out KeyCode key))
                    output.WriteLine("error: no key " + words[1]);
                else
                {
                    Input.PressKey(key);
                    Frames(2);
                }
                break;
            case "hover":
                Send(output, words[1], "OnMouseEnter");
                break;
            case "leave":
                Send(output, words[1], "OnMouseExit");
                break;
            case "click":
                Send(output, words[1], "OnMouseUp");
                break;
            case "axis":
                // The value stays set until another axis command changes it. No frame runs here,
                // so several axis lines take effect together on the next frame.
                Input.SetAxis(words[1], Number(words[2]));
                break;
            case "jump":
                Input.PressButton("Jump");
                // Input.Advance clears buttons at the end of the frame, so GetButton("Jump") is
                // true on this single frame only.
                Frames(1);
                break;
            case "hit":
                var other = Find(output, words[1]);
                if (other != null)
                    Send(output, "car", "OnCollisionEnter", new Collision(other));
                break;
            case "wait":
                // Seconds become 0.02 s frames, rounded: "wait 4" runs 200 frames and "wait 0.1"
                // runs 5. A negative value gives a negative count, so no frames run.
                Frames((int)Math.Round(Number(words[1]) / Engine.frameSeconds));
                break;
            case "show":
                Show(output);
                break;
            default:
                output.WriteLine("error: unknown command " + words[0]);
                break;
        }
    }

    static float Number(string word)
    {
        // Invariant culture, so the decimal separator is a dot on any machine.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame();
    }

    static GameObject Find(TextWriter output, string name)
    {
        var found = GameObject.Find(name);
        if (found == null)
            output.WriteLine("error: no object " + name);
        return found;
    }

    static void Send(TextWriter output, string name, string message, object argument = null)
    {
        var target = Find(output, name);
        if (target == null)
            return;
        // This reaches every script on the object, enabled or not. The frame after it lets Update
        // and OnGUI react, and it runs any scene load the message asked for, whose scene line is
        // written at the end of that frame.
        target.SendMessage(message, argument);
        Frames(1);
    }

    static void Show(TextWriter output)
    {
        // No frame runs, so this reports what the last frame left, including GUI.controls, which
        // Engine clears before each OnGUI pass.
        output.WriteLine("scene " + Application.loadedLevelName);
        output.WriteLine("timeScale " + Format(Time.timeScale));
        foreach (var control in GUI.controls)
        {
            var rect = control.position;
            // Button text is printed bare and every other kind is quoted: a Box showing 6 prints
            // "6" in quotes, while a Button reading next prints next.
            var text = control.kind == "Button" ? control.text : "\"" + control.text + "\"";
            output.WriteLine($"gui {control.kind} {Format(rect.x)},{Format(rect.y)},{Format(rect.width)},{Format(rect.height)} {text}");
        }
        foreach (var shown in Engine.sceneObjects)
        {
            if (shown.guiTexture)
                output.WriteLine($"tile {shown.name} {shown.guiTexture.texture?.name ?? "none"}");
            if (shown.GetComponent<Camera>())
                output.WriteLine($"camera {shown.name} {(shown.GetComponent<Camera>().enabled ? "on" : "off")}");
            if (shown.GetComponent<Renderer>())
                output.WriteLine($"color {shown.name} {(shown.GetComponent<Renderer>().material.color.Equals(Color.red) ? "red" : "white")}");
            if (shown.name == "car" || shown.name == "cam1")
            {
                var at = shown.transform.position;
                output.WriteLine($"position {shown.name} {Format(at.x)},{Format(at.y)},{Format(at.z)}");
            }
            if (shown.GetComponent<AudioSource>())
            {
                var audio = shown.GetComponent<AudioSource>();
                output.WriteLine($"audio {shown.name} {(audio.isPlaying ? "playing" : "stopped")} one-shots {audio.oneShots.Count}");
            }
        }
        foreach (var pair in PlayerPrefs.keys)
            output.WriteLine($"prefs {pair.Key}={pair.Value}");
    }

    static string Format(float value)
    {
        // At most two decimals, with trailing zeros dropped: 5f prints 5, 0.2f prints 0.2 and -10f
        // prints -10.
        return value.ToString("0.##", CultureInfo.InvariantCulture);
    }

    static void MainMenu()
    {
        MenuItem("Play");
        MenuItem("Quit").isQuit = true;
    }

    static mainMenu MenuItem(string name)
    {
        var item = new GameObject(name);
        item.AddComponent<Renderer>().material = new Material { color = Color.white };
        return item.AddComponent<mainMenu>();
    }

    static void LevelMenu()
    {
        Tile<level01>("level01");
        Tile<level02>("level02").level2Unlock = Texture("level2Unlock");
        Tile<level03>("level03").level3Unlock = Texture("level3Unlock");
        Tile<level04>("level04").level4Unlock = Texture("level4Unlock");
        Tile<level05>("level05").level5Unlock = Texture("level5Unlock");
        Tile<level06>("level06").level6Unlock = Texture("level6Unlock");
        Tile<level07>("level07").level7Unlock = Texture("level7Unlock");
        Tile<exitlevelmenu>("exit");
        new GameObject("back").AddComponent<back>();
    }

    static T Tile<T>(string name) where T : Component
    {
        var tile = new GameObject(name);
        tile.transform.position = new Vector3(0.5f, 0.5f, 0);
        tile.AddComponent<GUITexture>().texture = Texture(name);
        return tile.AddComponent<T>();
    }

    static Texture2D Texture(string name)
    {
        return new Texture2D { name = name };
    }

    static void Level(Type overlay)
    {
        // The order of components here is the order in which Engine calls each message on the
        // car's scripts, so FPSWalker runs before the overlay.
        var car = new GameObject("car");
        car.AddComponent<CharacterController>();
        car.AddComponent<FPSWalker>();
        Dress(car.AddComponent(overlay));
        car.AddComponent<AudioSource>();
        car.AddComponent<Animation>();
        foreach (var name in new[] { "cone2_fbx", "araba", "bitis", "duvar" })
            new GameObject(name);
        var cameras = new GameObject("cameras").AddComponent<camera>();
        cameras.cam1 = AddCamera("cam1");
        cameras.cam2 = AddCamera("cam2");
        cameras.cam3 = AddCamera("cam3");
        cameras.cam1.gameObject.AddComponent<SmoothFollow>().target = car.transform;
        var button = new GameObject("cameradegistir");
        button.transform.position = new Vector3(1, 1, 0);
        button.AddComponent<GUITexture>().pixelInset = new Rect(-100, -100, 100, 100);
        new GameObject("back").AddComponent<back>();
    }

    static void Dress(dynamic overlay)
    {
        overlay.btnmenuTexture = Texture("menu");
        overlay.btnagainTexture = Texture("again");
        overlay.btnnextlevelTexture = Texture("next");
        overlay.sound = new AudioClip { name = "crash" };
        overlay.style = new GUIStyle();
        overlay.styletime = new GUIStyle();
    }

    static Camera AddCamera(string name)
    {
        return new GameObject(name).AddComponent<Camera>();
    }
}
