using System;
using System.IO;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// The engine is one global world, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game program in this process on a PlayerPrefs file of its own and drives it through
/// the command interpreter, collecting what it prints.
/// </summary>
public sealed class GameSession : IDisposable
{
    readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    CommandInterpreter commands;

    /// <summary>A saved version equal to the current one: the version notes stay closed.</summary>
    const string NotesSeen = "SavedVersion\tf\t1.9";

    /// <summary>A session past the splash, on the menu, with the version notes already seen.</summary>
    public static GameSession AtMenu(params string[] prefs)
    {
        var game = new GameSession(prefs.Append(NotesSeen).ToArray());
        game.Run("wait 3");
        return game;
    }

    public GameSession(params string[] prefs)
    {
        File.WriteAllLines(prefsFile, prefs);
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
        Console.SetOut(output);
        Relaunch();
    }

    /// <summary>Ends this run and starts the program again on the same saved progress.</summary>
    public void Relaunch()
    {
        Program.Launch();
        commands = new CommandInterpreter();
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    public string Run(params string[] lines)
    {
        int start = output.GetStringBuilder().Length;
        foreach (string line in lines)
            if (!commands.Execute(line)) break;
        string printed = output.ToString().Substring(start);
        Assert.DoesNotContain("Exception:", printed);
        return printed;
    }

    public string Show() => Run("show");

    /// <summary>Everything printed since the session began.</summary>
    public string Printed => output.ToString();

    public static T Find<T>() => Engine.FindAll<T>().FirstOrDefault();

    public static string Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefsFile);
    }
}

public static class GameSessionPlay
{
    /// <summary>Swipes each way in turn, waiting out each turn, and returns what they printed.</summary>
    public static string Swipe(this GameSession game, params string[] swipes) =>
        string.Concat(swipes.Select(swipe => game.Run("swipe " + swipe, "wait 1.1")));

    /// <summary>Swipes until the current target is matched.</summary>
    public static string Solve(this GameSession game, bool inverse = false) => game.Swipe(Solver.Path(inverse).ToArray());

    /// <summary>Swipes that many times without reaching the target.</summary>
    public static void Waste(this GameSession game, int moves)
    {
        for (int i = 0; i < moves; i++) game.Swipe(Solver.Miss());
    }

    /// <summary>Swipes the way the perfect-move arrow points, that many times or until the game is over.</summary>
    public static void FollowArrow(this GameSession game, int moves)
    {
        for (int i = 0; i < moves && !GameSession.Find<GameManager>().IsGameOver(); i++)
            game.Swipe(new[] { "right", "left", "up", "down" }["→←↑↓".IndexOf(GameSession.Find<RotatePlayer>().perfectMoveText.text)]);
    }

    /// <summary>Solves targets until the level-complete screen shows.</summary>
    public static void SolveLevel(this GameSession game, int wastedMoves = 0)
    {
        game.Waste(wastedMoves);
        while (!GameSession.Find<GameManager>().IsGameOver()) game.Solve();
        game.Run("wait 1");
    }
}
