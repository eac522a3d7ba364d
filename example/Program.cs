/*
 * Reads commands from standard input until it ends and passes each trimmed line to Player.Run,
 * printing any error and going on with the next line. Player.Start hooks Scenes.Build to scene
 * loading and then loads "main". Run clears a flag, runs the command and, if a scene loaded during
 * it, plays that scene's first frame. Command splits the line into a verb and the rest and turns
 * it into engine input, a field change, frames, a scene load or a printout that Show and Text
 * build through reflection.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Does the Unity player's part for this game: builds each scene's objects, runs frames and passes on typed commands.
Application.persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "BallPuzzle");
Console.WriteLine("Data folder: " + Application.persistentDataPath);
Player.Start();
string line;
while ((line = Console.ReadLine()) != null)
{
    try
    {
        // Trimming keeps a leading space from making the verb empty, which would silently do
        // nothing.
        Player.Run(line.Trim());
    }
    catch (Player.Unknown e)
    {
        Console.WriteLine(e.Message);
    }
    catch (Exception e)
    {
        // Any other exception, from a bad number or from a script, prints its type name first, as
        // in "FormatException: ...".
        Console.WriteLine(e.GetType().Name + ": " + e.Message);
    }
}

/// <summary>The player's part: scenes, frames and the user's input. Tests drive the game through it too.</summary>
public static class Player
{
    /// <summary>
    /// Loaded sets it and Run clears it before each command, so it tells Run whether that command
    /// loaded a scene.
    /// </summary>
    static bool loaded;

    public sealed class Unknown : Exception
    {
        public Unknown(string message) : base(message) { }
    }

    /// <summary>Builds each scene as it loads and loads "main".</summary>
    public static void Start()
    {
        // Removing first keeps a second Start call from leaving Loaded subscribed twice, which
        // would build every scene twice.
        SceneManager.sceneLoaded -= Loaded;
        SceneManager.sceneLoaded += Loaded;
        Time.timeScale = 1;
        Run("load main");
    }

    // A loaded scene plays its first frame at once, as in Unity, so its Start runs before any input.
    static void Loaded(Scene scene)
    {
        Scenes.Build(scene);
        loaded = true;
    }

    public static void Run(string line)
    {
        loaded = false;
        Command(line);
        // Other commands play no frame. After "key Space", the press waits in Input until "wait 1"
        // runs a frame, which clears it at its end.
        if (loaded) Engine.Frames(1);
    }

    static void Command(string line)
    {
        // The verb is the text up to the first space, so "type Name = Level3" gives verb "type"
        // and rest "Name = Level3".
        string verb = line.Split(' ')[0], rest = line.Substring(verb.Length).Trim();
        // This makes at most two trimmed parts, split at the first ',' for hit and at '='
        // otherwise, so that rest gives ["Name", "Level3"]. With no separator there is one part,
        // so pair[pair.Length - 1] repeats the name.
        string[] pair = rest.Split(verb == "hit" ? ',' : '=', 2).Select(part => part.Trim()).ToArray();
        switch (verb)
        {
            case "": break;
            case "click": Engine.Click(Active(rest)); break;
            case "hold": Engine.PointerDown(Active(rest)); break;
            case "release": Engine.PointerUp(Active(rest)); break;
            case "key":
                if (!Enum.TryParse(rest, out KeyCode key)) throw new Unknown("unknown key: " + rest);
                Engine.PressKey(key);
                break;
            case "mouse":
                float[] point = rest.Split(' ').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
                Engine.PressMouse(new Vector3(point[0], point[1], 0));
                break;
            case "hit": Engine.Collide(Active(pair[0]), Active(pair[pair.Length - 1])); break;
            case "type": Part<InputField>(pair[0]).text = pair.Length > 1 ? pair[1] : ""; break;
            case "slide": Part<Slider>(pair[0]).value = float.Parse(pair[pair.Length - 1], CultureInfo.InvariantCulture); break;
            case "wait": Engine.Frames(int.Parse(rest)); break;
            case "load": SceneManager.LoadScene(rest); break;
            // This guarded case must come before the plain "show" case below, or it could never
            // match.
            case "show" when rest == "":
                Console.WriteLine($"Scene {SceneManager.GetActiveScene().name} ({SceneManager.sceneCount} loaded): " +
                    string.Join(", ", Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.name)));
                break;
            // This searches inactive objects too, unlike Active, so a hidden panel such as PAuse
            // can still be shown.
            case "show": Show(Engine.Objects.FirstOrDefault(o => o.name == rest) ?? throw new Unknown("no object named " + rest)); break;
            default: throw new Unknown("unknown command: " + verb);
        }
    }

    static GameObject Active(string name) => GameObject.Find(name) ?? throw new Unknown("no active object named " + name);

    static T Part<T>(string name) where T : Component => Active(name).GetComponent<T>() ?? throw new Unknown(name + " has no " + typeof(T).Name);

    static void Show(GameObject o)
    {
        Transform t = o.transform;
        Console.WriteLine($"{o.name}: active {o.activeInHierarchy}, position {t.position}, rotation {t.eulerAngles}, scale {t.localScale}");
        foreach (Component c in o.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            var members = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + " " + Text(f.GetValue(c)))
                .Concat(c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.DeclaringType.IsSubclassOf(typeof(Component)) && p.DeclaringType != typeof(Component))
                    .Select(p => p.Name + " " + Text(p.GetValue(c))));
            Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", members));
        }
    }

    /// <summary>
    /// Destroyed Unity objects compare equal to null, so the second case prints them as null.
    /// Arrays print element by element through Text.
    /// </summary>
    static string Text(object value) => value switch
    {
        null => "null",
        UnityEngine.Object o when o == null => "null",
        UnityEngine.Object o => o.name,
        float f => f.ToString(CultureInfo.InvariantCulture),
        string s => '"' + s + '"',
        Array a => "[" + string.Join(", ", a.Cast<object>().Select(Text)) + "]",
        _ => value.ToString(),
    };
}
