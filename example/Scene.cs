using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the Unity scene's and editor's part: builds the objects, components and wiring that
/// Player's public fields and child indices expect, and registers itself as the scene that
/// reloadLevel loads.
/// </summary>
public class Scene
{
    public static Player player;

    /// <summary>
    /// Loads the scene and runs its first frame.
    /// </summary>
    public static Player load()
    {
        SceneManager.builder = build;
        SceneManager.LoadScene(0);
        Engine.Frame();
        return player;
    }

    static GameObject make(string name, GameObject parent, float x, float y, bool active = true)
    {
        GameObject made = new GameObject(name);
        made.transform.position = new Vector3(x, y, 0);
        made.transform.parent = parent?.transform;
        made.SetActive(active);
        return made;
    }

    /// <summary>
    /// A pillar: child 0 the body's collider (tagged), child 1 the top's collider holding the
    /// zones' marker, child 2 the revive point.
    /// </summary>
    static void makePillar(string name, float x, string tag)
    {
        GameObject pillar = make(name, null, x, 0);
        GameObject body = make("body", pillar, x, 0);
        body.tag = tag;
        body.AddComponent<BoxCollider2D>();
        GameObject top = make("top", pillar, x, 2);
        top.AddComponent<BoxCollider2D>();
        make("marker", make("zones", top, x, 2), x, 2);
        make("point", pillar, x, 3);
    }

    static void build()
    {
        GameObject cameraObject = make("Main Camera", null, 0, 0);
        cameraObject.transform.position = new Vector3(0, 0, -10);
        cameraObject.AddComponent<Animator>();
        CompleteCameraController follow = cameraObject.AddComponent<CompleteCameraController>();
        follow.offset = new Vector3(-5, 0, -10);
        CameraShake shake = cameraObject.AddComponent<CameraShake>();
        shake.enabled = false;

        ScoreManager scoreManager = make("ScoreManager", null, 0, 0).AddComponent<ScoreManager>();
        make("Leaderboard", null, 0, 0).AddComponent<Leaderboard>();
        make("AdsManager", null, 0, 0).AddComponent<AdsManager>();

        // Ten pillars leftward from the start, then the destination, with a rope anchor over
        // each gap.
        for (int i = 0; i < 10; i++)
        {
            makePillar("pillar" + i, 6 - 5 * i, "pillar");
        }
        makePillar("destination", -44, "destination");
        ObstacleManager obstacles = make("ObstacleManager", null, 0, 0).AddComponent<ObstacleManager>();
        obstacles.hookPosition = Enumerable.Range(0, 10).Select(i => new Vector2(3.5f - 5 * i, 5)).ToArray();
        obstacles.landHere = make("landHere", null, 1, 2);

        GameObject playerObject = make("Player", null, 0, 2);
        player = playerObject.AddComponent<Player>();
        player.rb = playerObject.AddComponent<Rigidbody2D>();
        playerObject.AddComponent<BoxCollider2D>();
        playerObject.AddComponent<Animator>();
        player.animController = playerObject.AddComponent<StickmanAnimationsController>();
        player.source = playerObject.AddComponent<AudioSource>();
        make("hand", playerObject, .3f, 2.5f);
        make("body", playerObject, 0, 2.5f);
        make("effectPoint", playerObject, 0, 2);

        player.mainCamera = cameraObject.AddComponent<Camera>();
        player.cameraMoveScript = follow;
        player.shake = shake;
        player.scManager = scoreManager;
        player.infoImageRendere = make("infoImage", null, 0, 3, false).AddComponent<SpriteRenderer>();
        player.windValueImage = make("windValueImage", null, 0, 4, false).AddComponent<Image>();
        player.windParticleWrapper = make("windParticleWrapper", null, 0, 0, false);
        player.hook = Engine.Asset("hook");
        player.hook.AddComponent<RopeScript>();
        player.grave = Engine.Asset("grave");

        // The rest, as the inspector wires it: sprites and clips named after their fields, and a
        // hidden object for each other GameObject; the wind's direction images sit under the
        // strength image and its particles under their wrapper.
        foreach (var field in typeof(Player).GetFields())
        {
            if (field.FieldType == typeof(Sprite))
            {
                field.SetValue(player, new Sprite { name = field.Name });
            }
            else if (field.FieldType == typeof(AudioClip))
            {
                field.SetValue(player, new AudioClip { name = field.Name });
            }
            else if (field.FieldType == typeof(GameObject) && field.GetValue(player) == null)
            {
                GameObject parent = field.Name.EndsWith("Particle") ? player.windParticleWrapper
                    : field.Name.StartsWith("wind") ? player.windValueImage.gameObject : null;
                field.SetValue(player, make(field.Name, parent, 0, 0, false));
            }
        }
    }
}
