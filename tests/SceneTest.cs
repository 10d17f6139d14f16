using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds a fresh scene and runs its first frame as the example program does, and passes commands
/// through the program's own Run; standard output is kept for the sound and activity stand-ins.
/// </summary>
public abstract class SceneTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        Console.SetOut(output);
        Start(false);
    }

    protected static gameManager Game => gameManager.share;
    protected static SelectTeam Select => SelectTeam.share;
    protected string Output => output.ToString();

    protected static void Start(bool android)
    {
        Scene.Build();
        if (android) Application.platform = RuntimePlatform.Android;
        Frames.Step(Program.Frame);
    }

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines) Program.Run(line);
    }

    /// <summary>From the menu to the team of that group and button, with round 1 under way.</summary>
    protected static void Pick(int group, int button) =>
        Run("gameManager.Onclick_Play", "SelectTeam.Onclick_" + group, "SelectTeam.OnclickTeamSelect_" + button, "wait 3");

    /// <summary>A goal ends the match as the player's win.</summary>
    protected static void Win() => Run("gameManager.A_ballGoalCount 1", "gameManager.Reset");

    public void Dispose() => Console.SetOut(console);
}
