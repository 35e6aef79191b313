using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scenes share the engine's one world, as in the program, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game through the host's commands, scene layouts and frame loop.</summary>
static class Play {
    /// <summary>Runs host commands and returns what they wrote to the log.</summary>
    public static string Run(params string[] commands) {
        if (Engine.sceneLoader == null) Host.Start();
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try {
            foreach (string command in commands) Host.Run(command);
        } finally {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    public static T Get<T>(string name) where T : Component {
        return Host.Find(name).GetComponent<T>();
    }

    public static bool Shown(string name) {
        return Host.Find(name).renderer.enabled;
    }

    public static int Count(string name) {
        return Engine.objects.FindAll(g => g.name == name).Count;
    }
}
