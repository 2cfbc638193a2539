using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scenes as a player would, from a fresh state each test.
/// </summary>
public abstract class Play
{
    protected readonly StringWriter Log = new StringWriter();

    protected Play()
    {
        Console.SetOut(Log);
        Scenes.Register();
        Time.timeScale = 1;
        PlayerPrefs.DeleteAll();
        AudioListener.pause = false;
        AchievementManager.count = 0;
        Screen.SetResolution(800, 600, false);
        Host.Keys.Clear();
        Host.Axes.Clear();
    }

    protected static void Load(string scene)
    {
        Host.Load(scene);
        Host.Frame();
    }

    protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    protected static bool Drawn(string textOrStyle) => Host.Gui.Exists(c => c.Text == textOrStyle || c.Style?.name == textOrStyle);

    protected int Logged(string line) => Log.ToString().Split('\n').Count(l => l.TrimEnd() == line);

    protected static void RunUntil(Func<bool> done)
    {
        for (int frame = 0; !done(); frame++)
        {
            Assert.True(frame < 6000, "it did not happen within 100 seconds");
            Host.Frame();
        }
    }

    /// <summary>Through the start screen in Free Mode, until the loading screens are over.</summary>
    protected static void StartHunt()
    {
        Load("Mobile Demo Scene");
        Player.Press("gohuntStyle");
        Player.Press("Free Mode");
        Host.Frame();
        Player.Press("huntStyle");
        Host.Run(2.1f);
    }
}
