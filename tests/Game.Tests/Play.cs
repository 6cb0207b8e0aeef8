using System;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh engine with the host's scenes and a save file of the test's own.</summary>
public abstract class Play : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    protected Play()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
        Fresh();
    }

    public void Dispose() { File.Delete(prefs); }

    /// <summary>A new engine, as a new start of the program: only the save file is kept.</summary>
    protected static void Fresh()
    {
        Engine.Reset();
        Engine.Screen = false;
        Scenes.Register();
    }

    protected static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

    protected static void Click(string name)
    {
        Assert.True(Engine.Click(name), name);
        Engine.Frame();
    }

    /// <summary>Seeds the engine's random numbers with the first seed whose draws pass the check.</summary>
    protected static void Seed(Func<System.Random, bool> draws)
    {
        for (int seed = 0; ; seed++)
            if (draws(new System.Random(seed))) { UnityEngine.Random.InitState(seed); return; }
    }

    protected static player_state P1 { get { return Find<player_state>("玩家1"); } }
    protected static Game_Manager GM { get { return Find<Game_Manager>("GM"); } }

    /// <summary>Runs frames until the check passes, for at most that many seconds of game time.</summary>
    protected static void RunUntil(Func<bool> check, float seconds = 60)
    {
        for (int frame = 0; !check(); frame++)
        {
            Assert.True(frame < seconds * 30, "not reached in " + seconds + " s");
            Engine.Frame();
        }
    }

    /// <summary>From the menu through the character page into the game, then that many seconds (player 1 may roll after 5).</summary>
    protected static void NewGame(string heroine = "loli", float seconds = 5)
    {
        Engine.Load("Menu");
        Engine.Frame();
        Click("start_btn");
        Click(heroine);
        Click("開始遊戲");
        Engine.Run(seconds);
    }

    /// <summary>Rolls that many steps for player 1, then lets the piece walk.</summary>
    protected static void Roll(int steps, Func<System.Random, bool> crossings = null)
    {
        Seed(r => r.Next(1, 7) == steps && (crossings == null || crossings(r)));
        Click("骰子");
        Engine.Run(2 + 0.6f * steps);
    }
}
