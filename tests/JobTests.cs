/*
 * Runs one scenario per test: start loads a level with a fixed random seed and sets the player
 * field, play feeds command strings to Program.run in order, and the asserts read player state,
 * score, animator triggers and the captured console log. Calling start again mid-test reloads the
 * scene. Console output, PlayerPrefs and the Random seed are set through static calls shared by
 * all tests, so the assembly attribute turns off parallel runs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job, through the example's scene and commands.
/// </summary>
public class JobTests : SceneTests
{
    [Fact]
    public void startARun()
    {
        start(3);
        Assert.Same(player, Player.instance);
        Assert.Contains("FB app event: GAME STARTED", log.ToString());
        Assert.Equal(3, player.currentLevel);
        // Only x is compared: the player starts at the world x of the viewport point 85% across.
        Assert.Equal(player.mainCamera.ViewportToWorldPoint(new Vector3(.85f, .5f, 0)).x, player.transform.position.x);
        Assert.Equal(GameStates.startMenuUp, player.stateOfTheGame);
        Assert.True(UnityEngine.Advertisements.Advertisement.isInitialized);
    }

    [Fact]
    public void windFromLevelTwo()
    {
        // Level 2 with seed 5 gives a left wind; level 1 with the same seed has none (see
        // RuleTests).
        start(2, 5);
        play("hit pillar0", "enter greenRight", "throwRope", "tap");
        Assert.True(player.windLeftImage.activeInHierarchy && player.windLeftParticle.activeInHierarchy);
        Assert.False(player.windRightImage.activeInHierarchy || player.windUPImage.activeInHierarchy);
        Assert.StartsWith("windValueSprite", player.windValueImage.sprite.name);
        play("wait 0.1");
        // Released at (-3, 12), 0.1 s of left wind must push x into -3.5 to -3.25 while y stays
        // 12.
        Assert.InRange(player.rb.velocity.x, -3.5f, -3.25f);
        Assert.Equal(12, player.rb.velocity.y);
        start(2, 27);
        // Seed 27 gives an upward wind instead; ?. lets a missing sprite compare as null rather
        // than throw.
        Assert.Equal((true, "windValueSprite4"), (player.windUPImage.activeSelf, player.windValueImage.sprite?.name));
    }

    [Fact]
    public void landAndRunToTheEdge()
    {
        start();
        play("hit pillar0", "enter greenRight");
        // This first landing scores nothing: score is still 0 at the end.
        Assert.Equal("landed", trigger(player.gameObject));
        Assert.False(player.infoImageRendere.gameObject.activeSelf);
        float x = player.transform.position.x;
        play("wait 1");
        Assert.Equal("running", trigger(player.gameObject));
        // A second of running lowers x by 0.15 to 0.25, so the player runs left.
        Assert.InRange(player.transform.position.x, x - .25f, x - .15f);
        play("stay blueLeft");
        x = player.transform.position.x;
        play("wait 1");
        // Staying in blueLeft stops the run: x does not change over a second.
        Assert.Equal(x, player.transform.position.x);
        play("enter blueLeft");
        Assert.Equal("throwing", trigger(player.gameObject));
        Assert.Equal(0, score);
    }

    [Fact]
    public void throwTheRope()
    {
        start();
        play("hit pillar0", "enter greenRight", "throwRope", "wait 0.5");
        GameObject hook = GameObject.Find("hook(Clone)"), pillar = GameObject.Find("pillar0");
        // The cast drops z, so only x and y must match the first hook position.
        Assert.Equal(ObstacleManager.instance.hookPosition[0], (Vector2)hook.transform.position);
        Assert.Same(player.rb, hook.GetComponent<DistanceJoint2D>().connectedBody);
        Assert.Equal(GameStates.hanging, player.stateOfTheGame);
        // While hanging, the box colliders of the pillar's first two children are off and a
        // grandchild is hidden; reviveByRewardedAd checks they return.
        Assert.False(pillar.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled || pillar.transform.GetChild(1).GetComponent<BoxCollider2D>().enabled);
        Assert.False(pillar.transform.GetChild(1).GetChild(0).GetChild(0).gameObject.activeSelf);
    }

    [Fact]
    public void releaseWithATap()
    {
        start();
        play("hit pillar0", "enter greenRight", "throwRope", "tap");
        Assert.Null(GameObject.Find("hook(Clone)"));
        // With no wind on level 1, the release velocity is exactly (-3, 12).
        Assert.Equal(new Vector2(-3, 12), player.rb.velocity);
        Assert.Equal("falling", trigger(player.gameObject));
        Assert.Equal("releaseHookSound", player.source.clip.name);
        Assert.False(ObstacleManager.instance.landHere.activeSelf);
        Assert.Equal(GameStates.inGame, player.stateOfTheGame);
    }

    [Fact]
    public void landingGrades()
    {
        start();
        play("hit pillar0", "enter greenRight", "throwRope", "tap", "enter redPart");
        // redPart after a release is a perfect landing: 500 points at the X1 multiplier.
        Assert.Equal(500, score);
        Assert.Equal("X1Image", player.infoImageRendere.sprite.name);
        Assert.Equal("perfect", trigger(player.gameObject));
        Assert.True(player.whitePerfectBlinker.activeSelf && player.shake.enabled && player.perfectParticle.activeSelf);
        Assert.Equal(player.transform.GetChild(2).position, player.perfectParticle.transform.position);
        // Each row is one more jump; zone sits in both tuples so a failing row names itself.
        // Yellow adds 250, green and blue zones 50.
        foreach (var (zone, points, sprite, sound) in new[] {
            ("yellowLeft", 250, "justImage", "justSound"), ("yellowRight", 250, "justImage", "justSound"),
            ("greenLeft", 50, "okImage", "anywhereElseSound"), ("greenRight", 50, "okImage", "anywhereElseSound"),
            ("lightBlueLeft", 50, "okImage", "anywhereElseSound"), ("lightBlueRight", 50, "okImage", "anywhereElseSound"),
            ("blueRight", 50, "okImage", "anywhereElseSound"), ("blueLeft", 50, "okImage", "anywhereElseSound") })
        {
            int before = score;
            jumpTo(zone);
            Assert.Equal((zone, before + points, sprite, sound), (zone, score, player.infoImageRendere.sprite.name, player.source.clip.name));
        }
        Assert.Equal("throwing", trigger(player.gameObject));
    }

    [Fact]
    public void pillarContactMovesTheCamera()
    {
        start();
        // Camera follow lags: no target 0.2 s after touching pillar1, but by 1.2 s it targets
        // pillar1 at (-4, 0).
        play("hit pillar1", "wait 0.2");
        Assert.Null(player.cameraMoveScript.target);
        play("wait 1");
        Assert.Same(GameObject.Find("pillar1"), player.cameraMoveScript.target);
        Assert.Equal(new Vector2(-4, 0), (Vector2)player.mainCamera.transform.position);
    }

    [Fact]
    public void reachTheDestination()
    {
        start(4);
        play("hit destination");
        // Finishing level 4 stores 5; the default 1 shows only if the key is missing.
        Assert.Equal(5, PlayerPrefs.GetInt(PLAYERPREFKEYS.LevelNumber.ToString(), 1));
        // Without a perfect chain the destination is worth 10000.
        Assert.Equal(10000, score);
        Assert.Equal("levelComplete", player.infoImageRendere.sprite.name);
        Assert.Equal("levelComplete", trigger(player.gameObject));
        Assert.False(GameObject.Find("destination").transform.GetChild(2).gameObject.activeSelf);
    }

    [Fact]
    public void levelCompleteScreen()
    {
        start();
        play("showLevelComplete");
        Assert.True(player.levelCompleteSprite.activeSelf);
        // Dropping \r lets the \n in the pattern match Windows line endings; the ad line must be
        // directly followed by the score report.
        Assert.Contains("Ad shown: video\nScore reported", log.ToString().Replace("\r", ""));
        Assert.False(player.shake.enabled);
        play("playSoundAtLevelCompleteSpriteAnimation");
        Assert.True(player.whitePerfectBlinker.activeSelf && player.shake.enabled);
        Assert.Equal("perfectLandingSound", player.source.clip.name);
    }

    [Fact]
    public void death()
    {
        start();
        play("hit pillar0", "enter greenRight", "throwRope", "tap", "enter deathBox");
        Assert.Equal(GameStates.gameOver, player.stateOfTheGame);
        Assert.True(player.rb.isKinematic);
        Assert.Equal(Vector2.zero, player.rb.velocity);
        Assert.Equal(("ahhImage", "ouch", "dead"), (player.infoImageRendere.sprite.name, player.source.clip.name, trigger(player.gameObject)));
        Assert.Equal("dead", trigger(player.mainCamera.gameObject));
        play("showGrave");
        Assert.False(player.transform.GetChild(1).gameObject.activeSelf);
        Vector3 grave = GameObject.Find("grave(Clone)").transform.position;
        // The grave takes the player's x and y but a fixed z of -0.7.
        Assert.Equal((player.transform.position.x, player.transform.position.y, -.7f), (grave.x, grave.y, grave.z));
    }

    [Fact]
    public void reviveByRewardedAd()
    {
        start();
        play("hit pillar0", "enter greenRight", "throwRope", "tap", "enter deathBox", "showWatchVideoPanel");
        Assert.True(player.watchVideoPanel.activeSelf);
        play("yesWatchAndRevive");
        Assert.Contains("Ad shown: rewardedVideo", log.ToString());
        Assert.False(player.watchVideoPanel.activeSelf || player.rb.isKinematic);
        Assert.Equal(GameStates.inGame, player.stateOfTheGame);
        Transform pillar = GameObject.Find("pillar0").transform;
        // The revived player is put at pillar0's third child, not where it died.
        Assert.Equal(pillar.GetChild(2).position, player.transform.position);
        Assert.Equal("falling", trigger(player.gameObject));
        Assert.Equal("undead", trigger(player.mainCamera.gameObject));
        Assert.True(pillar.GetChild(0).GetComponent<BoxCollider2D>().enabled && pillar.GetChild(1).GetComponent<BoxCollider2D>().enabled);
        Assert.True(pillar.GetChild(1).GetChild(0).GetChild(0).gameObject.activeSelf);
        play("enter greenRight", "throwRope");
        // A throw after reviving aims the hook at the first hook position again.
        Assert.Equal(ObstacleManager.instance.hookPosition[0], GameObject.Find("hook(Clone)").GetComponent<RopeScript>().destiny);
    }

    [Fact]
    public void gameOverPanel()
    {
        start();
        // The watch-video panel is shown first, with no death; showGameOverPanel must still hide
        // it.
        play("showWatchVideoPanel", "hit pillar0", "enter greenRight", "throwRope", "tap", "enter redPart", "showGameOverPanel");
        Assert.True(player.gameOverPanel.activeSelf);
        Assert.False(player.watchVideoPanel.activeSelf);
        Assert.Contains("Score reported", log.ToString());
        play("hidePanels");
        Assert.False(player.gameOverPanel.activeSelf || player.watchVideoPanel.activeSelf);
    }

    [Fact]
    public void leaderboard()
    {
        start();
        play("hit pillar0", "enter greenRight", "throwRope", "tap", "enter yellowLeft", "showGameOverPanel", "showLeaderboard");
        // Last throws if no line has the prefix; 23 is the length of "Leaderboard highScore: ",
        // leaving the comma-separated scores.
        string board = log.ToString().Split('\n').Last(line => line.StartsWith("Leaderboard highScore: "));
        long[] scores = board.Substring(23).Split(", ").Select(long.Parse).ToArray();
        Assert.Contains(250, scores);
        // The board must run from highest to lowest.
        Assert.Equal(scores.OrderByDescending(s => s), scores);
    }

    [Fact]
    public void replay()
    {
        start(3);
        play("hit pillar0", "enter greenRight", "throwRope", "tap", "enter redPart", "reloadLevel", "wait 0.02");
        // The test's player field still holds the old player, so the reloaded one is read from
        // Scene.player.
        Assert.NotSame(player, Scene.player);
        Assert.Same(Scene.player, Player.instance);
        // The reload drops the 500 points from redPart but keeps level 3.
        Assert.Equal(0, Scene.player.scManager.score);
        Assert.Equal(3, Scene.player.currentLevel);
    }
}
