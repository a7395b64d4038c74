using System;
using System.Reflection;

/// <summary>Starts the game at Mainmenu and reads commands from standard input, one a line.</summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Start();
        Host.Print();
        string line;
        while ((line = Console.ReadLine()) != null) {
            Console.WriteLine("> " + line);
            try {
                Host.Do(line);
                Host.Print();
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is TargetInvocationException) {
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
        }
    }
}
