using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job, through the example's scene and commands.
/// </summary>
public class JobTests
{
    readonly StringWriter log = new StringWriter();
    Player player;

    void start(int level = 1, int seed = 1)
    {
        System.Console.SetOut(log);
        PlayerPrefs.SetInt(PLAYERPREFKEYS.LevelNumber.ToString(), level);
        Random.InitState(seed);
        player = Scene.load();
    }

    void play(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.run(line);
        }
    }

    [Fact]
    public void startARun()
    {
        start(3);
        Assert.Same(player, Player.instance);
        Assert.Contains("FB app event: GAME STARTED", log.ToString());
        Assert.Equal(3, player.currentLevel);
        Assert.Equal(player.mainCamera.ViewportToWorldPoint(new Vector3(.85f, .5f, 0)).x, player.transform.position.x);
        Assert.Equal(GameStates.startMenuUp, player.stateOfTheGame);
        Assert.True(UnityEngine.Advertisements.Advertisement.isInitialized);
    }
}
