using System.IO;
using UnityEngine;

/// <summary>
/// Loads the example's scene and drives it with the example's commands; the log is kept.
/// </summary>
public abstract class SceneTests
{
    protected readonly StringWriter log = new StringWriter();
    protected Player player;

    protected void start(int level = 1, int seed = 1)
    {
        System.Console.SetOut(log);
        PlayerPrefs.SetInt(PLAYERPREFKEYS.LevelNumber.ToString(), level);
        Random.InitState(seed);
        player = Scene.load();
    }

    protected void play(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.run(line);
        }
    }

    /// <summary>
    /// A rope throw and its release, ending in the zone named.
    /// </summary>
    protected void jumpTo(string zone) => play("throwRope", "tap", "enter " + zone);

    protected int score => player.scManager.score;

    protected string trigger(GameObject animated) => animated.GetComponent<Animator>().lastTrigger;
}
