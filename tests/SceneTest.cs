using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts in a new scene, since the engine stand-in is one for the whole run.
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.LoadScene();
    }

    /// <summary>
    /// Runs the action and returns all it wrote to the console. The console is restored even if the
    /// action throws.
    /// </summary>
    protected static string Output(Action action)
    {
        var console = Console.Out;
        var writer = new StringWriter();
        Console.SetOut(writer);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return writer.ToString();
    }

    protected static void Frames(float seconds)
    {
        // Steps frames until game time has moved on by the given seconds. Zero or fewer runs no
        // frame.
        for (var end = Time.time + seconds; Time.time < end;)
        {
            Engine.Frame();
        }
    }
}
