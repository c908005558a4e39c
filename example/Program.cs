/*
 * Drives the scene from standard input: an optional seed, then one status line at the start and
 * one after each non-blank command. run turns a command into engine frames or into messages to the
 * player's components, and status reads the player's fields back as key=value pairs.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part around the scene, one command a line from standard input,
/// printing the status line after each.
/// </summary>
public class Program
{
    static void Main(string[] args)
    {
        if (args.Length > 0)
        {
            // A fixed seed makes every random draw repeat from run to run, and so the printed
            // trace too.
            Random.InitState(int.Parse(args[0]));
        }
        Scene.load();
        System.Console.WriteLine(status());
        string line;
        while ((line = System.Console.ReadLine()) != null)
        {
            if (line.Trim() != "")
            {
                run(line);
                System.Console.WriteLine(status());
            }
        }
    }

    /// <summary>
    /// tap, wait S, enter NAME, stay NAME, hit NAME, or a Player method called through SendMessage.
    /// </summary>
    public static void run(string line)
    {
        string[] words = line.Trim().Split(' ');
        string argument = words.Length > 1 ? words[1] : "";
        // The player is looked up again for each command, so a reloadLevel that rebuilt the scene
        // is picked up.
        GameObject player = Scene.player.gameObject;
        switch (words[0])
        {
            case "tap":
                // Click only sets a flag. The next Frame turns it into a press that
                // GetMouseButtonDown sees for that one frame.
                Input.Click();
                Engine.Frame();
                break;
            case "wait":
                // Seconds become whole frames of Time.deltaTime: wait 1 gives 1 / 0.02 = 50 frames
                // and wait 1.5 gives 75. The invariant culture keeps the decimal point fixed.
                int frames = (int)System.Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) / Time.deltaTime);
                for (int i = 0; i < frames; i++)
                {
                    Engine.Frame();
                }
                break;
            case "enter":
            case "stay":
                // A throwaway object named and tagged after the argument stands for the zone. Its
                // collider is the message's argument, and the object is destroyed right after the
                // call.
                GameObject zone = new GameObject(argument) { tag = argument };
                player.SendMessage(words[0] == "enter" ? "OnTriggerEnter2D" : "OnTriggerStay2D", zone.AddComponent<BoxCollider2D>());
                Object.Destroy(zone);
                break;
            case "hit":
                // Child 0 of a pillar is its tagged body collider, as Scene.makePillar builds it.
                player.SendMessage("OnCollisionEnter2D", new Collision2D(GameObject.Find(argument).transform.GetChild(0).GetComponent<BoxCollider2D>()));
                break;
            default:
                // Any other word is a method name, sent with no argument to every component of the
                // player.
                player.SendMessage(words[0]);
                break;
        }
    }

    public static string status()
    {
        Player p = Scene.player;
        // Direction images sit under the strength image, so activeInHierarchy shows them only
        // while that image is shown too.
        string wind = string.Join(",", new[] { p.windUPImage, p.windDownImage, p.windRightImage, p.windLeftImage }
            .Where(image => image.activeInHierarchy).Select(image => image.name));
        string panels = string.Join(",", new[] { p.watchVideoPanel, p.gameOverPanel, p.levelCompleteSprite }
            .Where(panel => panel.activeSelf).Select(panel => panel.name));
        return "state=" + p.stateOfTheGame + " score=" + p.scManager.score
            + " level=" + PlayerPrefs.GetInt(PLAYERPREFKEYS.LevelNumber.ToString(), 1)
            + " pos=" + (Vector2)p.transform.position + " vel=" + p.rb.velocity
            + " anim=" + p.GetComponent<Animator>().lastTrigger
            + " info=" + (p.infoImageRendere.gameObject.activeSelf ? p.infoImageRendere.sprite.name : "-")
            + " sound=" + p.source.clip?.name
            + " wind=" + wind + (p.windValueImage.gameObject.activeSelf ? ":" + p.windValueImage.sprite.name : "")
            + " panels=" + panels + " camera=" + (Vector2)p.mainCamera.transform.position;
    }
}
