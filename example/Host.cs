/*
 * Runs one text command at a time against the loaded scene and prints a summary of it. Do splits
 * the line and sends it on: a tap calls a public method of a script found by its type name, hit
 * and enter make the Player-tagged object touch another tagged object, and wait runs fixed
 * 0.02-second frames. All of these go through Engine, so Start runs first and any scene load
 * follows the action. Print writes the active objects, texts, buttons, banners and prefs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using admob;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity's part: carries out one command a line on the loaded scene (taps, collisions, triggers,
/// frames, sign-in) and prints what the scene shows.
/// </summary>
public static class Host
{
    /// <summary>The fixed length of a frame, in seconds.</summary>
    const float step = 0.02f;

    public static void Do(string line)
    {
        // Repeated spaces are dropped, so a blank line gives command "" and fails the length check
        // below as an unknown command.
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        string command = words.Length > 0 ? words[0] : "";
        // signin takes no argument, so it is tested before the two-word check.
        if (command == "signin") Social.localUser.Authenticate(ok => Console.WriteLine("signed in"));
        else if (words.Length < 2) throw new ArgumentException("unknown command: " + line);
        else if (command == "tap") Tap(words[1], words.Skip(2).ToArray());
        else if (command == "hit") Engine.Touch(Tagged("Player"), Tagged(words[1]), false);
        else if (command == "enter") Engine.Touch(Tagged("Player"), Tagged(words[1]), true);
        else if (command == "wait") Wait(float.Parse(words[1]));
        else throw new ArgumentException("unknown command: " + command);
    }

    /// <summary>A UI button: calls the public method of the scene's script, e.g. Mainmenu.play.</summary>
    static void Tap(string button, string[] args)
    {
        string[] parts = button.Split('.');
        // Searches every object, including hidden ones, and takes the first script whose runtime
        // type name equals the part before the dot.
        MonoBehaviour script = Engine.objects.SelectMany(o => o.GetComponents<MonoBehaviour>())
            .FirstOrDefault(s => s.GetType().Name == parts[0]);
        if (script == null) throw new ArgumentException("no " + parts[0] + " in " + Application.loadedLevelName);
        // Only a name with exactly one dot, such as "Mainmenu.play", is looked up, and only among
        // public methods.
        MethodInfo method = parts.Length == 2 ? script.GetType().GetMethod(parts[1]) : null;
        if (method == null) throw new ArgumentException("no button " + button);
        ParameterInfo[] parameters = method.GetParameters();
        if (parameters.Length != args.Length) throw new ArgumentException(button + " takes " + parameters.Length + " argument(s)");
        // Each extra word is converted to its parameter's type, so "level3" stays a string and "3"
        // becomes an int for an int parameter; text that cannot be converted throws
        // FormatException, which Program reports.
        object[] values = parameters.Select((p, i) => Convert.ChangeType(args[i], p.ParameterType)).ToArray();
        // An exception thrown inside the method comes out wrapped in TargetInvocationException,
        // and Program prints the inner message.
        Engine.Run(() => method.Invoke(script, values));
    }

    static GameObject Tagged(string tag)
    {
        GameObject found = Engine.objects.FirstOrDefault(o => o.tag == tag);
        if (found == null) throw new ArgumentException("nothing tagged " + tag + " in " + Application.loadedLevelName);
        return found;
    }

    /// <summary>Runs frames for that many seconds; a run of frames that print the same is told once.</summary>
    static void Wait(float seconds)
    {
        TextWriter console = Console.Out;
        string last = "";
        int repeats = 0;
        // Frames are counted by rounding, so "wait 4.9" runs 245 frames of 0.02 seconds.
        for (int i = 0; i < Math.Round(seconds / step); i++) {
            StringWriter frame = new StringWriter();
            Console.SetOut(frame);
            // The console is restored even when a script throws during the frame.
            try { Engine.Frame(step); }
            finally { Console.SetOut(console); }
            // A frame that prints nothing is never counted as a repeat and ends any run. For
            // example, the frames "A", "A", "A", "" print A once, and the empty frame then prints
            // "(the same for 2 more frames)".
            if (frame.ToString() == last && last != "") {
                repeats++;
                continue;
            }
            Repeats(repeats);
            repeats = 0;
            console.Write(last = frame.ToString());
        }
        // Reports a run that lasts until the final frame.
        Repeats(repeats);
    }

    static void Repeats(int count)
    {
        if (count > 0) Console.WriteLine("(the same for " + count + " more frames)");
    }

    public static void Print()
    {
        Console.WriteLine("scene: " + Application.loadedLevelName);
        Console.WriteLine("  active: " + string.Join(", ", Engine.objects.Where(o => o.activeSelf).Select(o => o.name)));
        Console.WriteLine("  texts: " + string.Join(", ", Components<Text>().Select(t => t.gameObject.name + " \"" + t.text + "\"")));
        Console.WriteLine("  buttons: " + string.Join(", ", Components<Button>().Select(b => b.gameObject.name + (b.interactable ? " on" : " off"))));
        // Both sets are sorted, so banner names print in alphabetical order.
        Console.WriteLine("  banners: " + string.Join(", ", Admob.Instance().banners) + "; native: " + string.Join(", ", Admob.Instance().nativeBanners));
        Console.WriteLine("  prefs: " + string.Join(", ", PlayerPrefs.saved.Select(p => p.Key + "=" + p.Value)));
    }

    static T[] Components<T>()
    {
        // Only the first component of type T on each object is taken, and objects without one are
        // skipped.
        return Engine.objects.Select(o => o.GetComponent<T>()).Where(c => c != null).ToArray();
    }
}
