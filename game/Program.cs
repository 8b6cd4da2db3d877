using System;
using StandIn;

/// <summary>
/// The start: builds the splash scene, then reads one command a line from standard input until
/// quit, the end of input or Application.Quit.
/// </summary>
public static class Program
{
    /// <summary>Starts the game afresh in this process, on the saved PlayerPrefs.</summary>
    public static void Launch()
    {
        Engine.Reset();
        Scenes.Register();
        Engine.LoadFirstScene();
    }

    public static void Main()
    {
        Launch();
        var commands = new CommandInterpreter();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected) Console.WriteLine("> " + line);
            if (!commands.Execute(line)) break;
        }
    }
}
