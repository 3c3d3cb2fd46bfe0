/*
 * Plays the game from standard input. It starts Engine with the platform named by the first
 * argument, or Develop without one. For each non-blank line it echoes the line, runs the command,
 * steps one frame and prints the screen. A failing command prints "error:" and the loop goes on;
 * "quit" or the end of input stops it.
 */
using System;
using System.Globalization;

/// <summary>
/// The host: starts the game from its start class and plays it from standard input, one command a line:
/// open &lt;PanelType&gt; [args], click &lt;name&gt;, type &lt;name&gt; &lt;text&gt;, wait &lt;seconds&gt;, quit.
/// After each command it steps a frame and prints the screen.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        // Enum.Parse throws on an unknown name before anything starts, and that ends the program.
        var platform = args.Length > 0 ? Enum.Parse<AppPlatformType>(args[0]) : AppPlatformType.Develop;
        Engine.Start(platform);
        // One frame runs before the first print, so Update has been called once.
        Engine.Step(Engine.FrameTime);
        Console.WriteLine(Engine.Screen());
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            // At most three words: the third keeps its inner spaces, so "type NameInput hello
            // world" gives the text "hello world".
            string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            // Blank lines are skipped with no frame step and no print.
            if (words.Length == 0)
            {
                continue;
            }
            Console.WriteLine("> " + line.Trim());
            try
            {
                Run(words);
            }
            catch (Exception e)
            {
                // A wrapped exception shows its inner cause's message instead.
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
            // The frame runs after failing commands too.
            Engine.Step(Engine.FrameTime);
            Console.WriteLine(Engine.Screen());
        }
    }

    private static void Run(string[] words)
    {
        // A missing second word becomes "", so "wait" alone fails in float.Parse and is reported
        // as an error.
        string name = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "open":
                Engine.Open(name, words.Length > 2 ? words[2].Split(' ', StringSplitOptions.RemoveEmptyEntries) : new string[0]);
                break;
            case "click":
                if (!Engine.Click(name))
                {
                    Console.WriteLine("no active object " + name + " in the open panels");
                }
                break;
            case "type":
                if (!Engine.Type(name, words.Length > 2 ? words[2] : ""))
                {
                    Console.WriteLine("no input field " + name + " in the open panels");
                }
                break;
            case "wait":
                // Invariant culture, so the decimal point is always '.'.
                Engine.Wait(float.Parse(name, CultureInfo.InvariantCulture));
                break;
            default:
                Console.WriteLine("commands: open <PanelType> [args], click <name>, type <name> <text>, wait <seconds>, quit");
                break;
        }
    }
}
