/*
 * Runs the game from text commands, one per line of standard input, and advances the engine in
 * fixed frames. Main loads the scene through MainScene.Load, runs one frame, then passes each line
 * to Run. Run turns the command into a method call, a field edit, a key, mouse or pointer action,
 * or a wait, then calls Frames. The quit flag, set by the quit command or by Engine.QuitRequested,
 * ends both the read loop and any frames still to run.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The start: loads the main scene, runs the frame loop and reads a player's commands, one a
/// line, from standard input (see README.md).
/// </summary>
public static class Program
{
    /// <summary>
    /// Game seconds per frame, which is 20 frames per second. Every Engine.Frame call uses it, and
    /// wait uses it to turn seconds into frames.
    /// </summary>
    public const float FrameTime = 0.05f;
    static bool quit;

    public static int Main(string[] args)
    {
        MainScene.Load();
        // A quit raised from within the game sets the same flag as the quit command.
        Engine.QuitRequested += () => quit = true;
        Engine.Frame(FrameTime);
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped without an echo.
            if (line.Length == 0 || line.StartsWith("#")) continue;
            // The echo comes first, so any output a command produces follows the line that caused
            // it.
            Console.WriteLine("> " + line);
            try { Run(line, Console.Out); }
            catch (Exception e)
            {
                // Call invokes through reflection, which wraps the method's own exception, so the
                // inner exception is reported. Its message goes to standard output and the first
                // four lines of its text to standard error.
                var inner = e is TargetInvocationException t ? t.InnerException : e;
                Console.WriteLine("error: " + inner.Message);
                Console.Error.WriteLine(string.Join("\n", inner.ToString().Split('\n').Take(4)));
            }
        }
        return 0;
    }

    /// <summary>Runs one command as a player's click, key or wait would reach the game.</summary>
    public static void Run(string line, TextWriter output)
    {
        // The line splits at the first space only, so the rest can hold spaces.
        var parts = line.Split(' ', 2);
        string rest = parts.Length > 1 ? parts[1].Trim() : "";
        switch (parts[0])
        {
            case "call": Call(rest, output); Frames(1); break;
            case "text": Text(rest); Frames(1); break;
            case "key":
                var key = Enum.Parse<KeyCode>(rest);
                // A key press lasts one frame down and one frame up, as in "key Space".
                Input.SetKey(key, true); Frames(1);
                Input.SetKey(key, false); Frames(1);
                break;
            case "mouse": Mouse(rest.Split(' ', StringSplitOptions.RemoveEmptyEntries)); break;
            case "click":
                // A button number after the path: 1 is a right click.
                int space = rest.LastIndexOf(' ');
                var button = PointerEventData.InputButton.Left;
                // "click @Menu/Ok 1" clicks path "@Menu/Ok" with button 1. If the last word is not
                // an integer, the whole rest is the path.
                if (space > 0 && int.TryParse(rest.Substring(space + 1), out var number)) (button, rest) = ((PointerEventData.InputButton)number, rest.Substring(0, space));
                UnityEngine.EventSystems.Pointer.Click(Find(rest), button);
                Frames(1);
                break;
            // The seconds are rounded to whole frames: "wait 1" runs 20 frames, and "wait 0.12"
            // gives 2.4, so 2 frames.
            case "wait": Frames((int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) / FrameTime)); break;
            case "screen": output.Write(EngineView.Screen()); break;
            // The flag stops the read loop even if Application.Quit does not raise QuitRequested.
            case "quit": quit = true; Application.Quit(); break;
            default: throw new ArgumentException("unknown command " + parts[0]);
        }
    }

    public static void Frames(int n)
    {
        // Stops as soon as quit is set, even partway through a wait.
        for (int i = 0; i < n && !quit; i++) Engine.Frame(FrameTime);
    }

    static GameObject Find(string path)
    {
        // A leading @ is optional here.
        var g = EngineView.Find(path.TrimStart('@'));
        if (g == null) throw new ArgumentException("no object " + path);
        return g;
    }

    static Component Instance(string typeName)
    {
        // The type is looked up by name through Prefabs.FindType, and the scene's instance of it
        // is the target.
        var type = Prefabs.FindType(typeName);
        var c = Engine.FindInScene(type);
        if (c == null) throw new ArgumentException("no " + typeName + " in the scene");
        return c;
    }

    /// <summary>call Type.method [args]: a public method of the scene's instance, as a button's click calls it.</summary>
    static void Call(string rest, TextWriter output)
    {
        var words = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var (typeName, methodName) = Split(words[0]);
        var target = Instance(typeName);
        var args = words.Skip(1).ToArray();
        // Picks a public method with the given name whose parameters beyond the given arguments
        // all have defaults, preferring the fewest parameters. With m(int) and m(int, bool =
        // false), one argument picks m(int).
        var method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
            .Where(m => m.Name == methodName && m.GetParameters().Length >= args.Length
                        && m.GetParameters().Skip(args.Length).All(p => p.HasDefaultValue))
            .OrderBy(m => m.GetParameters().Length).FirstOrDefault();
        if (method == null) throw new ArgumentException("no method " + words[0] + " taking " + args.Length + " arguments");
        var ps = method.GetParameters();
        // Given arguments are converted in order, and the missing trailing ones take their
        // defaults.
        var values = ps.Select((p, i) => i < args.Length ? Convert(args[i], p.ParameterType) : p.DefaultValue).ToArray();
        var result = method.Invoke(target, values);
        // Only a non-null return value is printed, on its own line.
        if (result != null) output.WriteLine(result);
    }

    static object Convert(string s, Type t)
    {
        // Enums parse by member name. Other types use the invariant culture, so "1.5" reads as one
        // and a half whatever the machine's locale.
        if (t.IsEnum) return Enum.Parse(t, s);
        if (t == typeof(string)) return s;
        return System.Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
    }

    static (string, string) Split(string member)
    {
        // Splits at the last dot: "A.B.m" gives ("A.B", "m"). A word with no dot makes Substring
        // throw, and Main reports that as an error.
        int dot = member.LastIndexOf('.');
        return (member.Substring(0, dot), member.Substring(dot + 1));
    }

    /// <summary>text Type.field value: types into an InputField, or sets a Dropdown, Slider or Toggle.</summary>
    static void Text(string rest)
    {
        var words = rest.Split(' ', 2);
        var (typeName, fieldName) = Split(words[0]);
        // The value is everything after the first space, so it can contain spaces. With no value
        // it is empty.
        var value = words.Length > 1 ? words[1] : "";
        var target = Instance(typeName);
        var field = target.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (field == null) throw new ArgumentException("no field " + words[0]);
        switch (field.GetValue(target))
        {
            // Setting text alone does not end an edit, so onEndEdit is invoked here as if the
            // player had finished typing.
            case InputField input: input.text = value; input.onEndEdit.Invoke(value); break;
            // A Dropdown takes the option's index, not its label.
            case Dropdown dropdown: dropdown.value = int.Parse(value); break;
            case Slider slider: slider.value = float.Parse(value, CultureInfo.InvariantCulture); break;
            case Toggle toggle: toggle.isOn = bool.Parse(value); break;
            default: throw new ArgumentException(words[0] + " takes no typing");
        }
    }

    /// <summary>mouse x y | @Path [button [down|up]]: moves the mouse; a button alone is a click (down, then up).</summary>
    static void Mouse(string[] words)
    {
        int next;
        // An @ path aims at the object. Otherwise the first two words are screen x and y, and next
        // is the index of the optional button word.
        if (words[0].StartsWith("@"))
        {
            // Over the object's box where it has one, else over its position.
            var target = Find(words[0]);
            var box = target.GetComponent<Collider2D>();
            Input.mousePosition = Camera.main.WorldToScreenPoint(box != null ? box.bounds.center : target.transform.position);
            next = 1;
        }
        else
        {
            Input.mousePosition = new Vector3(float.Parse(words[0], CultureInfo.InvariantCulture), float.Parse(words[1], CultureInfo.InvariantCulture), 0);
            next = 2;
        }
        // A move takes a couple of frames, as a hand's would: what follows the mouse catches up.
        if (words.Length <= next) { Frames(2); return; }
        // A button number n maps to KeyCode.Mouse0 + n, so 0 is Mouse0 and 1 is Mouse1.
        var button = KeyCode.Mouse0 + int.Parse(words[next]);
        string how = words.Length > next + 1 ? words[next + 1] : "click";
        // "down" only presses, "up" only releases, and the default "click" does both, one frame
        // each.
        if (how != "up") { Input.SetKey(button, true); Frames(1); }
        if (how != "down") { Input.SetKey(button, false); Frames(1); }
    }
}
