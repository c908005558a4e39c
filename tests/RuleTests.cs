/*
 * Checks the rules behind the scenarios with the same helpers: the perfect multiplier chain and
 * its reset, the destination bonus, one revive per scene, when wind acts, and triggers that score
 * nothing.
 */
using System.Linq;
using Xunit;

/// <summary>
/// The rules and branches the jobs rest on.
/// </summary>
public class RuleTests : SceneTests
{
    void perfects(int count)
    {
        for (int i = 0; i < count; i++)
        {
            jumpTo("redPart");
        }
    }

    [Fact]
    public void perfectChain()
    {
        start();
        play("hit pillar0", "enter greenRight");
        // Select is lazy, so the ten jumps run only when ToArray enumerates it below.
        var shown = Enumerable.Range(0, 10).Select(_ =>
        {
            int before = score;
            perfects(1);
            return (player.infoImageRendere.sprite.name, score - before);
        });
        // Each perfect raises the multiplier: 500, 1000, then 1000 more per step to 8000 at X9;
        // the tenth resets to X1 and 500.
        Assert.Equal(new[] { ("X1Image", 500), ("X2Image", 1000), ("X3Image", 2000), ("X4Image", 3000), ("X5Image", 4000),
            ("X6Image", 5000), ("X7Image", 6000), ("X8Image", 7000), ("X9Image", 8000), ("X1Image", 500) }, shown.ToArray());
        start();
        play("hit pillar0", "enter greenRight");
        perfects(2);
        jumpTo("yellowRight");
        perfects(1);
        // Two perfects (500 + 1000), a 250 yellow landing that breaks the chain, then a perfect
        // back at X1 for 500: 2250.
        Assert.Equal(("X1Image", 500 + 1000 + 250 + 500), (player.infoImageRendere.sprite.name, score));
    }

    [Fact]
    public void destinationBonus()
    {
        start();
        play("hit pillar0", "enter greenRight");
        perfects(8);
        int before = score;
        play("hit destination");
        Assert.Equal(("levelComplete", 10000), (player.infoImageRendere.sprite.name, score - before));
        start();
        play("hit pillar0", "enter greenRight");
        perfects(9);
        before = score;
        play("hit destination");
        // After eight perfects the destination gives the plain 10000; a ninth raises it tenfold to
        // 100000 with the X10 image.
        Assert.Equal(("X10LevelImage", 100000), (player.infoImageRendere.sprite.name, score - before));
        Assert.Contains("MULTI X10", log.ToString());
    }

    [Fact]
    public void reviveOnceAScene()
    {
        start();
        play("hit pillar0", "enter greenRight", "throwRope", "tap", "enter deathBox", "showWatchVideoPanel", "yesWatchAndRevive",
            "enter greenRight", "throwRope", "tap", "enter deathBox", "showWatchVideoPanel");
        // The second death after a revive goes straight to the game-over panel instead of offering
        // another video.
        Assert.True(player.gameOverPanel.activeSelf);
        Assert.False(player.watchVideoPanel.activeSelf);
    }

    [Fact]
    public void windActsOnlyBetweenReleaseAndCollision()
    {
        start(1, 5);
        play("hit pillar0", "enter greenRight", "throwRope", "tap", "wait 0.1");
        Assert.False(player.windValueImage.gameObject.activeSelf || player.windParticleWrapper.activeSelf);
        Assert.Equal(new UnityEngine.Vector2(-3, 12), player.rb.velocity);
        start(2, 5);
        play("hit pillar0", "enter greenRight", "throwRope", "wait 0.1");
        // While hanging on level 2, the velocity stays at (0, -18).
        Assert.Equal(new UnityEngine.Vector2(0, -18), player.rb.velocity);
        play("tap", "wait 0.1", "hit destination");
        var velocity = player.rb.velocity;
        Assert.NotEqual(new UnityEngine.Vector2(-3, 12), velocity);
        play("wait 0.1");
        // After hitting the destination the wind stops: velocity holds for another 0.1 s.
        Assert.Equal(velocity, player.rb.velocity);
    }

    [Fact]
    public void unexpectedTriggersScoreNothing()
    {
        start();
        play("hit pillar0", "enter greenRight", "throwRope", "tap", "enter rock");
        Assert.Contains("THIS IS NOT EXPECTED", log.ToString());
        Assert.Equal((0, false, "falling"), (score, player.landed, trigger(player.gameObject)));
        play("enter deathBox", "enter redPart");
        // After death, entering redPart scores nothing and the state stays game over.
        Assert.Equal((0, "ahhImage", GameStates.gameOver), (score, player.infoImageRendere.sprite.name, player.stateOfTheGame));
    }
}
