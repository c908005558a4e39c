/*
 * Drives the player in a rope-and-pillar jumping game. A throwRope call puts the player in the
 * hanging state, and a tap in Update releases it with an impulse. While the player is airborne,
 * FixedUpdate pushes it with a random wind, and OnTriggerEnter2D grades the landing by the name of
 * the pillar zone it enters. The fields stateOfTheGame, landed, hookIndex, perfectCounter,
 * canApplyForces and gotoEdge carry state between these callbacks. A graded landing adds score
 * through showImage and schedules a run toward the edge. A death-box hit ends the run, and that
 * can lead to one revive through a rewarded ad, a game-over panel or a scene reload.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

using Facebook.Unity;
public class Player : MonoBehaviour
{
    /// <summary>
    /// Feedback sprites that showImage puts on one renderer. X1 to X9 are the badges for a growing
    /// streak of perfect landings.
    /// </summary>
    public Sprite X1Image, X2Image, X3Image, X4Image, X5Image, X6Image, X7Image, X8Image, X9Image, X10LevelImage, levelComplete, justImage, okImage, ahhImage;
    /// <summary>
    /// One renderer is shared by every feedback image, so each showImage call replaces whatever
    /// sprite was showing.
    /// </summary>
    public SpriteRenderer infoImageRendere;

    public ScoreManager scManager;
    public VoicesManager vm;
    /// <summary>
    /// Singleton reference set in Awake.
    /// </summary>
    public static Player instance;
    public Camera mainCamera;
   
    public CompleteCameraController cameraMoveScript;
    public CameraShake shake;
    public StickmanAnimationsController animController;
    /// <summary>
    /// Gates input and grading. Only hanging lets a tap release the rope, and gameOver stops both
    /// landing grading and the run toward the edge.
    /// </summary>
    public GameStates stateOfTheGame;
  
  
    /// <summary>
    /// Used as the Lerp rate per second in Update's edge run.
    /// </summary>
    public float speedToGetToEdge = 3f;
    /// <summary>
    /// gotoEdge is set by gotoTheEdge and cleared when the blueLeft trigger is reached. justStarted
    /// makes the first trigger contact count as a landing.
    /// </summary>
    bool gotoEdge, justStarted = true;
    Vector2 top;
    public GameObject hook;
    public bool ropeActive;
    /// <summary>
    /// Rope object created in throwRope and destroyed in destroyRope.
    /// </summary>
    GameObject curHook;
    public Rigidbody2D rb;
    /// <summary>
    /// Pillar last collided with. Revive positioning and the collider toggles both read its child
    /// objects by index.
    /// </summary>
    GameObject currentPillar;
    GameObject currentCameraTarget;
    public GameObject perfectParticle;
    /// <summary>
    /// hookIndex selects the next entry of ObstacleManager.hookPosition. perfectCounter counts
    /// consecutive perfect landings and is zeroed by the just, ok, ahh and default cases of
    /// showImage.
    /// </summary>
    int hookIndex, perfectCounter;
    /// <summary>
    /// Stops OnTriggerEnter2D from grading more than once per jump. throwRope clears it.
    /// </summary>
    public bool landed;
    public AudioSource source;
    public AudioClip releaseHookSound, perfectLandingSound, justSound, anywhereElseSound, ouch;

    public GameObject whitePerfectBlinker, watchVideoPanel, gameOverPanel, levelCompleteSprite;

    /// <summary>
    /// reviveUsed limits the revive offer to one per scene load. canApplyForces is true from the
    /// tap release until the next collision, which is the window in which wind acts.
    /// </summary>
    bool reviveUsed, canApplyForces, canShowWindImages;

    //wind images
    public GameObject windUPImage, windDownImage, windRightImage, windLeftImage, windParticleWrapper,
                        windUpParticle, windDownParticle, windRightParticle, windLeftParticle;

    public Image windValueImage;

    public Sprite windValueSprite1, windValueSprite2, windValueSprite3, windValueSprite4, windValueSprite5;

    /// <summary>
    /// Read from PlayerPrefs in Start, defaulting to 1. Wind can only appear from level 2 upward.
    /// </summary>
    public int currentLevel;

    enum WINDDIRECTIONS
    {
        right,
        left,
        up,
        down
    }

    /// <summary>
    /// Chosen in workoutAndProcessWinds and read by setwindImages to pick which arrow and particle
    /// to show.
    /// </summary>
    WINDDIRECTIONS directionOfWind;

    //my statuses
    public GameObject grave;

    /// <summary>
    /// Shows the feedback sprite and adds its score. Perfect badges and level completion also flash
    /// whitePerfectBlinker and enable the shake. The X2 to X9 scores follow 1000 times (n minus 1),
    /// so X4 adds 3000, and X1 adds 500.
    /// </summary>
    void showImage(infoImagesNames imageName)
    {
        switch (imageName)
        {
            case infoImagesNames.X1:
                infoImageRendere.sprite = X1Image;
                infoImageRendere.gameObject.SetActive(true);
                whitePerfectBlinker.SetActive(true);
                shake.enabled = true;
                scManager.increaseScore(500);
                break;
            case infoImagesNames.X2:
                infoImageRendere.sprite = X2Image;
                infoImageRendere.gameObject.SetActive(true);
                whitePerfectBlinker.SetActive(true);
                shake.enabled = true;
                scManager.increaseScore(1000);
                break;
            case infoImagesNames.X3:
                infoImageRendere.sprite = X3Image;
                infoImageRendere.gameObject.SetActive(true);
                whitePerfectBlinker.SetActive(true);
                shake.enabled = true;
                scManager.increaseScore(2000);
                break;
            case infoImagesNames.X4:
                infoImageRendere.sprite = X4Image;
                infoImageRendere.gameObject.SetActive(true);
                whitePerfectBlinker.SetActive(true);
                shake.enabled = true;
                scManager.increaseScore(3000);
                break;
            case infoImagesNames.X5:
                infoImageRendere.sprite = X5Image;
                infoImageRendere.gameObject.SetActive(true);
                whitePerfectBlinker.SetActive(true);
                shake.enabled = true;
                scManager.increaseScore(4000);
                break;
            case infoImagesNames.X6:
                infoImageRendere.sprite = X6Image;
                infoImageRendere.gameObject.SetActive(true);
                whitePerfectBlinker.SetActive(true);
                shake.enabled = true;
                scManager.increaseScore(5000);
                break;
            case infoImagesNames.X7:
                infoImageRendere.sprite = X7Image;
                infoImageRendere.gameObject.SetActive(true);
                whitePerfectBlinker.SetActive(true);
                shake.enabled = true;
                scManager.increaseScore(6000);
                break;
            case infoImagesNames.X8:
                infoImageRendere.sprite = X8Image;
                infoImageRendere.gameObject.SetActive(true);
                whitePerfectBlinker.SetActive(true);
                shake.enabled = true;
                scManager.increaseScore(7000);
                break;
            case infoImagesNames.X9:
                infoImageRendere.sprite = X9Image;
                infoImageRendere.gameObject.SetActive(true);
                whitePerfectBlinker.SetActive(true);
                shake.enabled = true;
                scManager.increaseScore(8000);
                break;
            // Reached only from a destination collision after more than eight perfects in a row.
            // It is worth 100000 points against 10000 for a plain level completion.
            case infoImagesNames.X10LEVEL:
                Debug.Log("MULTI X10");
                infoImageRendere.sprite = X10LevelImage;
                infoImageRendere.gameObject.SetActive(true);
                whitePerfectBlinker.SetActive(true);
                shake.enabled = true;
                scManager.increaseScore(100000);
                break;
            case infoImagesNames.levelComplete:
                infoImageRendere.sprite = levelComplete;
                infoImageRendere.gameObject.SetActive(true);
                whitePerfectBlinker.SetActive(true);
                shake.enabled = true;
                scManager.increaseScore(10000);
                break;
            case infoImagesNames.just:
                infoImageRendere.sprite = justImage;
                infoImageRendere.gameObject.SetActive(true);
                // Zeroing the streak here means the next red-part landing starts again at the X1
                // badge.
                perfectCounter = 0;
                scManager.increaseScore(250);
                break;
            case infoImagesNames.ok:
                infoImageRendere.sprite = okImage;
                infoImageRendere.gameObject.SetActive(true);
                perfectCounter = 0;
                scManager.increaseScore(50);

                break;
            case infoImagesNames.ahh:
                infoImageRendere.sprite = ahhImage;
                infoImageRendere.gameObject.SetActive(true);
                perfectCounter = 0;
                break;
            // Any value without its own case shows the X1 sprite, adds no score and breaks the
            // streak.
            default:
                infoImageRendere.sprite = X1Image;
                infoImageRendere.gameObject.SetActive(true);
                perfectCounter = 0;
                break;
        }
    }

    /// <summary>
    /// reviveUsed is set as soon as the ad is requested, not when the reward arrives, so
    /// showWatchVideoPanel will not offer a second revive in this scene.
    /// </summary>
    public void yesWatchAndRevive()
    {
        AdsManager.instance.showRewardedVideoAd();
        reviveUsed = true;
    }
    /// <summary>
    /// Restores play after a death. It hides the revive panel and rolls hookIndex back by one. It
    /// moves the player to the current pillar's third child and turns physics back on, which the
    /// death handler had made kinematic. It calls undead on the camera and re-enables the pillar
    /// colliders that throwRope disabled.
    /// </summary>
    public void rewardTheUser()
    {
        watchVideoPanel.SetActive(false);

        // After throws to hooks 0 through 3, hookIndex is 4. Stepping back to 3 makes the next
        // throwRope aim at the same hook as the failed attempt.
        hookIndex--;

        stateOfTheGame = GameStates.inGame;

        // Depends on the pillar prefab's child order, because the respawn point is taken from
        // child index 2.
        gameObject.transform.position = currentPillar.transform.GetChild(2).transform.position;

        animController.setFalling();
        rb.isKinematic = false;
        playSound(ouch);
        mainCamera.transform.GetComponent<CompleteCameraController>().undead();
        activateColliderBackForReward();
    }

    /// <summary>
    /// The revive panel appears only while no revive has been used and a rewarded ad is loaded.
    /// Otherwise the call goes straight to the final game-over panel, which also reports the score.
    /// </summary>
    public void showWatchVideoPanel()
    {
        if(!reviveUsed && AdsManager.instance.isRewardedVideoAdLoaded())
        {
            watchVideoPanel.SetActive(true);
            gameOverPanel.SetActive(false);
        }
        else
        {
            showGameOverPanel();
        }
        
    }

    /// <summary>
    /// Reports the score to the leaderboard before showing the panel, so every final game over
    /// submits once per call.
    /// </summary>
    public void showGameOverPanel()
    {
        scManager.reportScoresToLeaderboard();

        watchVideoPanel.SetActive(false);
        gameOverPanel.SetActive(true);
    }

    public void hidePanels()
    {
        watchVideoPanel.SetActive(false);
        gameOverPanel.SetActive(false);
    }


    /// <summary>
    /// Shows the completion sprite, requests an interstitial without delay and reports the score.
    /// </summary>
    public void showLevelComplete()
    {
        levelCompleteSprite.SetActive(true);
       AdsManager.instance.showInterstitialWithoutDelay();
       scManager.reportScoresToLeaderboard();
    }

    /// <summary>
    /// Replays the perfect-landing flash, shake and sound without adding any score.
    /// </summary>
    public void playSoundAtLevelCompleteSpriteAnimation()
    {
        whitePerfectBlinker.SetActive(true);
        shake.enabled = true;
        playSound(perfectLandingSound);
    }

    /// <summary>
    /// Stops the shared source before switching clips, so a new sound always cuts off the previous
    /// one and only one clip plays at a time.
    /// </summary>
    void playSound(AudioClip clipToPlay)
    {
        source.Stop();
        source.clip = clipToPlay;
        source.Play();
    }
    /// <summary>
    /// The first Player becomes the singleton, and any later one destroys its own GameObject. The
    /// app event is logged on every Awake.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
        FB.LogAppEvent("GAME STARTED");
    }

    //when profile page button is pressed
    public void showLeaderboard()
    {
        Leaderboard.instance.showLeaderboard();
    }

   
    
    /// <summary>
    /// ScoreManager.instance is read here rather than in Awake because every Awake in the scene has
    /// run by the time Start is called.
    /// </summary>
    void Start()
    {
        scManager = ScoreManager.instance;

        currentLevel = PlayerPrefs.GetInt(PLAYERPREFKEYS.LevelNumber.ToString(), 1);

        workoutAndProcessWinds();

        // Converts the viewport point at 85% of the width and half the height into world space.
        // Only x is used, so the player keeps its height and depth.
        Vector3 target = mainCamera.ViewportToWorldPoint(new Vector3(.85f, .5f, 0));
        gameObject.transform.position = new Vector3(target.x, transform.position.y, transform.position.z);
        stateOfTheGame = GameStates.startMenuUp;

        top = new Vector2(0, mainCamera.orthographicSize);

        AdsManager.instance.checkToLoadAdvert();
    }

    /// <summary>
    /// From level 2 onward, Random.Range(0, 4) yields 0 to 3, so wind appears three times in four.
    /// Random.Range(1, 5) then picks direction case 1 to 4. Each direction has its own force range
    /// split into five bands that choose the strength sprite.
    /// </summary>
    void workoutAndProcessWinds()
    {
        if (currentLevel >= 2 && Random.Range(0, 4) != 0)
        {
            canShowWindImages = true;
            switch (Random.Range(1, 5))
            {
                case 1:
                    directionOfWind = WINDDIRECTIONS.right;
                    // Rightward force from 0.5 to 1 in bands 0.1 wide. For example, 0.75 passes
                    // the >= 0.7 and < 0.8 test and shows sprite 3.
                    float rightForce = Random.Range(.5f, 1f);
                    windDirection = new Vector3(rightForce, 0, 0);
                    if(rightForce > .5f && rightForce < .6f)
                    {
                        windValueImage.sprite = windValueSprite1;
                    }
                    else if(rightForce >= .6f && rightForce < .7f)
                    {
                        windValueImage.sprite = windValueSprite2;
                    }
                    else if (rightForce >= .7f && rightForce < .8f)
                    {
                        windValueImage.sprite = windValueSprite3;
                    }
                    else if (rightForce >= .8f && rightForce < .9f)
                    {
                        windValueImage.sprite = windValueSprite4;
                    }
                    else if (rightForce >= .9f && rightForce < 1f)
                    {
                        windValueImage.sprite = windValueSprite5;
                    }
                    break;
                case 2:
                    directionOfWind = WINDDIRECTIONS.left;
                    // Leftward force from -0.5 to -0.25 in bands 0.05 wide. For example, -0.32 is
                    // <= -0.3 and > -0.35, so it shows sprite 2.
                    float leftForce = Random.Range(-.5f, -.25f);
                    windDirection = new Vector3(leftForce, 0, 0);
                    if(leftForce < -.25f && leftForce > -.30f)
                    {
                        windValueImage.sprite = windValueSprite1;
                    }
                    else if(leftForce <= -0.3f && leftForce > -.35f)
                    {
                        windValueImage.sprite = windValueSprite2;
                    }
                    else if (leftForce <= -0.35f && leftForce > -.40f)
                    {
                        windValueImage.sprite = windValueSprite3;
                    }
                    else if (leftForce <= -.40f && leftForce > -.45f)
                    {
                        windValueImage.sprite = windValueSprite4;
                    }
                    else if (leftForce <= 0.45f && leftForce > -.50f)
                    {
                        windValueImage.sprite = windValueSprite5;
                    }
                    break;
                case 3:
                    directionOfWind = WINDDIRECTIONS.up;
                    // Upward force from 1 to 2.8. The bands are 0.3 wide except sprite 4, which
                    // covers 1.9 to 2.5. For example, 2.0 shows sprite 4.
                    float upForce = Random.Range(1f, 2.8f);
                    windDirection = new Vector3(0, upForce, 0);
                    if(upForce > 1f && upForce < 1.3f)
                    {
                        windValueImage.sprite = windValueSprite1;
                    }
                    else if(upForce >= 1.3f && upForce < 1.6f)
                    {
                        windValueImage.sprite = windValueSprite2;
                    }
                    else if (upForce >= 1.6f && upForce < 1.9f)
                    {
                        windValueImage.sprite = windValueSprite3;
                    }
                    else if(upForce >= 1.9f && upForce < 2.5f)
                    {
                        windValueImage.sprite = windValueSprite4;
                    }
                    else if(upForce >= 2.5f && upForce < 2.8f)
                    {
                        windValueImage.sprite = windValueSprite5;
                    }

                    break;
                case 4:
                    directionOfWind = WINDDIRECTIONS.down;
                    // Downward force with bands 0.25 wide. For example, -1.6 is <= -1.5 and >
                    // -1.75, so it shows sprite 3.
                    float downForce = Random.Range(-1f, -2.5f);
                    windDirection = new Vector3(0, downForce, 0);
                    if(downForce < -1f && downForce > -1.25f)
                    {
                        windValueImage.sprite = windValueSprite1;
                    }
                    else if(downForce <= -1.25f && downForce > -1.5f)
                    {
                        windValueImage.sprite = windValueSprite2;
                    }
                    else if (downForce <= -1.5f && downForce > -1.75f)
                    {
                        windValueImage.sprite = windValueSprite3;
                    }
                    else if (downForce <= -1.75f && downForce > -2f)
                    {
                        windValueImage.sprite = windValueSprite4;
                    }
                    else if (downForce <= 2f && downForce > -2.5f)
                    {
                        windValueImage.sprite = windValueSprite5;
                    }
                    break;

                default:
                    break;
            }

            setwindImages();
        }
        else
        {
            // With no wind, the vector is zeroed so FixedUpdate adds no force even while
            // canApplyForces is true.
            windDirection = Vector3.zero;
            canShowWindImages = false;
            setwindImages();
        }

    }
    /// <summary>
    /// With wind, exactly one arrow and its matching particle are activated, and the others are
    /// switched off. Without wind, the value image and the particle wrapper are hidden.
    /// </summary>
    void setwindImages()
    {
        if (canShowWindImages)
        {
            switch (directionOfWind)
            {
                case WINDDIRECTIONS.right:
                    windUPImage.SetActive(false);
                    windDownImage.SetActive(false);
                    windRightImage.SetActive(true);
                    windLeftImage.SetActive(false);
                    windValueImage.gameObject.SetActive(true);

                    windRightParticle.SetActive(true);
                    windLeftParticle.SetActive(false);
                    windUpParticle.SetActive(false);
                    windDownParticle.SetActive(false);
                    windParticleWrapper.SetActive(true);
                    break;
                case WINDDIRECTIONS.left:
                    windUPImage.SetActive(false);
                    windDownImage.SetActive(false);
                    windRightImage.SetActive(false);
                    windLeftImage.SetActive(true);
                    windValueImage.gameObject.SetActive(true);

                    windRightParticle.SetActive(false);
                    windLeftParticle.SetActive(true);
                    windUpParticle.SetActive(false);
                    windDownParticle.SetActive(false);
                    windParticleWrapper.SetActive(true);
                    break;
                case WINDDIRECTIONS.up:
                    windUPImage.SetActive(true);
                    windDownImage.SetActive(false);
                    windRightImage.SetActive(false);
                    windLeftImage.SetActive(false);
                    windValueImage.gameObject.SetActive(true);

                    windRightParticle.SetActive(false);
                    windLeftParticle.SetActive(false);
                    windUpParticle.SetActive(true);
                    windDownParticle.SetActive(false);
                    windParticleWrapper.SetActive(true);
                    break;
                case WINDDIRECTIONS.down:
                    windUPImage.SetActive(false);
                    windDownImage.SetActive(true);
                    windRightImage.SetActive(false);
                    windLeftImage.SetActive(false);
                    windValueImage.gameObject.SetActive(true);

                    windRightParticle.SetActive(false);
                    windLeftParticle.SetActive(false);
                    windUpParticle.SetActive(false);
                    windDownParticle.SetActive(true);
                    windParticleWrapper.SetActive(true);
                    break;


                default:
                    break;
            }
        }
        else
        {
            windValueImage.gameObject.SetActive(false);
            windParticleWrapper.gameObject.SetActive(false);
        }
    }

    //working with wind
    float windStrenth = 10f;
    /// <summary>
    /// FixedUpdate multiplies this by windStrenth, which is 10. A right wind of 0.75 therefore
    /// pushes with a force of 7.5 on every physics step while the player is airborne.
    /// </summary>
    Vector3 windDirection = Vector3.zero;
    private void FixedUpdate()
    {

      if(canApplyForces)
        {
            rb.AddForce(windDirection * windStrenth);
        }

        
    }

   

    void Update()
    {
        if (gotoEdge && stateOfTheGame != GameStates.gameOver)
        {
            // The Lerp target always sits 0.1 left of the current position, so the player creeps
            // left by 0.1 times speed times deltaTime each frame. At speed 3 and 60 fps that is
            // 0.005 per frame, about 0.3 units per second. The movement continues until gotoEdge
            // is cleared at blueLeft.
            transform.position = Vector3.Lerp(transform.position, new Vector3(gameObject.transform.position.x - .1f, gameObject.transform.position.y, gameObject.transform.position.z), speedToGetToEdge * Time.deltaTime);
        }

        // A tap matters only while hanging from the rope. In every other state it is ignored here.
        if (Input.GetMouseButtonDown(0))
        {
            if (stateOfTheGame == GameStates.hanging)
            {
                // Wind starts acting from the release and stops at the next collision in
                // OnCollisionEnter2D.
                canApplyForces = true;
                destroyRope();
                playSound(releaseHookSound);
                // Zeroing the velocity first makes the release jump the same whatever the swing
                // was doing. The impulse of (-3, 12) sends the player up and to the left.
                rb.velocity = Vector2.zero;
                rb.AddForce(new Vector3(-3f, 12f, 0), ForceMode2D.Impulse);
                animController.setFalling();
                
                stateOfTheGame = GameStates.inGame;
                ObstacleManager.instance.hideLandhere();
            }
        }
     

    }

   
    
    /// <summary>
    /// Any collision ends the wind push. A pillar hit rolls a new wind for the next jump, stores
    /// the collider's parent as currentPillar, and retargets the camera after 0.3 seconds.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
        canApplyForces = false;
        if (stateOfTheGame != GameStates.gameOver)
        {
            if (collision.gameObject.tag == "pillar")
            {
                workoutAndProcessWinds();
                currentPillar = collision.transform.parent.gameObject;
                currentCameraTarget = currentPillar;
                Invoke("moveCamera", .3f);

            }
            if (collision.gameObject.tag == "destination")
            {
                // Hides the destination parent's third child. The effect depends on the child
                // order in that hierarchy.
                collision.gameObject.transform.parent.transform.GetChild(2).gameObject.SetActive(false);
                whitePerfectBlinker.SetActive(true);
                shake.enabled = true;
                playSound(perfectLandingSound);
                perfectParticle.transform.position = gameObject.transform.GetChild(2).transform.position;
                perfectParticle.SetActive(true);
                animController.setLevelComplete();
                ScoreManager.instance.increaseLevel();
                // After a ninth consecutive perfect, the counter stands at 9. A destination
                // reached then scores X10LEVEL instead of the plain completion.
                if (perfectCounter > 8)
                {
                    showImage(infoImagesNames.X10LEVEL);
                }
                else
                {
                    showImage(infoImagesNames.levelComplete);
                }
            }

        }
    }

    /// <summary>
    /// Hides the player's second child and spawns the grave prefab 6 units above the player at
    /// depth -0.7. It then tweens the grave linearly down to the player's position over 0.2
    /// seconds.
    /// </summary>
    void showGrave()
    {

        gameObject.transform.GetChild(1).gameObject.SetActive(false);
        Vector3 target = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -.7f);
        grave = Instantiate(grave, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 6, -.7f), Quaternion.Euler(new Vector3(-110, 220, 180)));

        iTween.MoveTo(grave, iTween.Hash("position", target, "Time", .2f, "easetype", iTween.EaseType.linear));
    }

   

    /// <summary>
    /// Parameterless wrapper so that Invoke can call setCameraFollow by name after a delay.
    /// </summary>
    void moveCamera()
    {
        setCameraFollow(currentCameraTarget);
    }
  
    /// <summary>
    /// Re-zeroes the velocity and stops the edge run on every physics step while the player
    /// overlaps blueLeft, which keeps the player pinned there.
    /// </summary>
    void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.name == TriggerNames.blueLeft.ToString())
        {
            gotoEdge = false;
            rb.velocity = Vector3.zero;
            
        }
        
    }

    /// <summary>
    /// The death check runs first and sets gameOver, so the grading branch below is skipped for
    /// that hit. Zone names decide the grade: perfect for redPart, just for the yellow zones, and
    /// ok for the others.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == ObstacleTriggerNames.deathBox.ToString())
        {
            //dead
            stateOfTheGame = GameStates.gameOver;
            animController.setDead();
            showImage(infoImagesNames.ahh);
            rb.velocity = Vector3.zero;
            rb.isKinematic = true;
            playSound(ouch);
            mainCamera.transform.GetComponent<CompleteCameraController>().deadAnimation();
        }



            // The very first trigger contact after the scene starts counts as a landing, whatever
            // its name, and clears justStarted.
            if (justStarted)
        {
            justStarted = false;
            setLanded();
        }
        else if (!landed && stateOfTheGame != GameStates.gameOver)
        {

            // Reaching blueLeft during a jump, before any graded landing, freezes the player
            // kinematically and scores ok. The throwing animation starts with no edge run.
            if (other.gameObject.name == TriggerNames.blueLeft.ToString())
            {
                gotoEdge = false;
                rb.velocity = Vector3.zero;


                landed = true;
                rb.isKinematic = true;
                destroyRope();
                showImage(infoImagesNames.ok);
                playSound(anywhereElseSound);
                animController.setThrowing();




            }
            else if (other.gameObject.name == TriggerNames.lightBlueLeft.ToString())
            {
                // Both lightBlue zones, like the green zones and blueRight, use the shared
                // setLanded path and score ok.
                setLanded();
                showImage(infoImagesNames.ok);
                playSound(anywhereElseSound);
            }
            else if (other.gameObject.name == TriggerNames.lightBlueRight.ToString())
            {
                setLanded();
                showImage(infoImagesNames.ok);
                playSound(anywhereElseSound);
            }
            else if (other.gameObject.name == TriggerNames.redPart.ToString())
            {
                //perfect 
                rb.velocity = Vector3.zero;
                // Perfects set landed and stop the rope themselves instead of calling setLanded,
                // so the setLanded animation is never triggered for them.
                landed = true;
                destroyRope();

                //animator event for perfects 
                // Perfects wait 0.5 s before running, against 0.3 s in setLanded, leaving the
                // perfect animation time to play.
                Invoke("gotoTheEdge", .5f);
                // Counter values 1 to 8 pick the X2 to X9 badges. A value of 0 or 9 and above
                // falls back to X1 without resetting the counter. For example, a third perfect in
                // a row reads 2, shows X3, adds 2000 and leaves the counter at 3. The perfect
                // animations cycle through variants 2, 3 and 4.
                if (perfectCounter == 1)
                {
                    showImage(infoImagesNames.X2);
                    animController.setPerfect2();
                }
                else if(perfectCounter == 2)
                {
                    showImage(infoImagesNames.X3);
                    animController.setPerfect3();
                }
                else if (perfectCounter == 3)
                {
                    showImage(infoImagesNames.X4);
                    animController.setPerfect4();
                }
                else if (perfectCounter == 4)
                {
                    showImage(infoImagesNames.X5);
                    animController.setPerfect2();
                }
                else if (perfectCounter == 5)
                {
                    showImage(infoImagesNames.X6);
                    animController.setPerfect3();
                }
                else if (perfectCounter == 6)
                {
                    showImage(infoImagesNames.X7);
                    animController.setPerfect4();
                }
                else if (perfectCounter == 7)
                {
                    showImage(infoImagesNames.X8);
                    animController.setPerfect2();
                }
                else if (perfectCounter == 8)
                {
                    showImage(infoImagesNames.X9);
                    animController.setPerfect3();
                }
                else
                {
                    showImage(infoImagesNames.X1);
                    animController.setPerfect();
                }

               


                playSound(perfectLandingSound);
                perfectParticle.transform.position = gameObject.transform.GetChild(2).transform.position;
                perfectParticle.SetActive(true);


                // The increment comes after the badge choice, so the value tested above is the
                // number of perfects that came before this landing.
                perfectCounter++;

            }
            else if (other.gameObject.name == TriggerNames.yellowRight.ToString())
            {
                // Both yellow zones score just for 250 points and break the perfect streak.
                setLanded();
                showImage(infoImagesNames.just);
                playSound(justSound);
            }
            else if (other.gameObject.name == TriggerNames.yellowLeft.ToString())
            {
                setLanded();
                showImage(infoImagesNames.just);
                playSound(justSound);
            }
            else if (other.gameObject.name == TriggerNames.greenLeft.ToString())
            {
                setLanded();
                showImage(infoImagesNames.ok);
                playSound(anywhereElseSound);
            }
            else if (other.gameObject.name == TriggerNames.greenRight.ToString())
            {
                setLanded();
                showImage(infoImagesNames.ok);
                playSound(anywhereElseSound);
            }
            else if (other.gameObject.name == TriggerNames.blueRight.ToString())
            {
                setLanded();
                showImage(infoImagesNames.ok);
                playSound(anywhereElseSound);
            }
            else
            {
                // An unknown trigger only logs. landed stays false, so a later trigger in the same
                // jump can still grade it.
                Debug.Log("THIS IS NOT EXPECTED");
            }
        }
        else
        {
            // Once the player has landed or the game is over, blueLeft only ends the edge run and
            // starts throwing. Unlike the in-air branch, the rigidbody stays non-kinematic here.
            if (other.gameObject.name == TriggerNames.blueLeft.ToString())
            {
                landed = true;
                rb.velocity = Vector3.zero;
                gotoEdge = false;
                animController.setThrowing();
            }
        }
    }

    /// <summary>
    /// Shared landing step. After 0.3 seconds, gotoTheEdge starts the run to the edge.
    /// </summary>
    void setLanded()
    {
        landed = true;
        rb.velocity = Vector3.zero;
        destroyRope();
        animController.setLanded();
        Invoke("gotoTheEdge", 0.3f);
    }

    /// <summary>
    /// Disables the box colliders on the current pillar's first two children and hides a nested
    /// object under the second. activateColliderBackForReward undoes exactly these three changes,
    /// and both depend on the same child order.
    /// </summary>
    void deactiveteColliders()
    {
        currentPillar.transform.GetChild(1).transform.GetComponent<BoxCollider2D>().enabled = false;
        currentPillar.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = false;
        currentPillar.transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
    }

    void activateColliderBackForReward()
    {
        currentPillar.transform.GetChild(1).transform.GetComponent<BoxCollider2D>().enabled = true;
        currentPillar.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;
        currentPillar.transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
    }


    /// <summary>
    /// The target must be assigned before setOffset is called, because the offset is computed on
    /// the camera script after the assignment.
    /// </summary>
    public void setCameraFollow(GameObject firstTarget)
    {
       

        cameraMoveScript.target = firstTarget;
        cameraMoveScript.setOffset();
    }
  

    /// <summary>
    /// Called by name through Invoke from the landing paths. It starts the running animation and
    /// lets Update move the player.
    /// </summary>
    public void gotoTheEdge()
    {
        animController.setRunning();

        gotoEdge = true;
    }
    /// <summary>
    /// Each call uses up one hookPosition entry, so hookIndex must be below that array's length.
    /// currentPillar must already be set by a pillar collision, because deactiveteColliders
    /// dereferences it. Setting hanging lets the next tap release the player.
    /// </summary>
    public void throwRope()
    {
        Vector2 hookTarget = ObstacleManager.instance.hookPosition[hookIndex];
        curHook = Instantiate(hook, transform.position, Quaternion.identity);
        curHook.GetComponent<RopeScript>().destiny = hookTarget;
        ropeActive = true;
        hookIndex += 1;
        deactiveteColliders();
        stateOfTheGame = GameStates.hanging;

        //gravity of player was increased 
        rb.AddForce(new Vector3(0, -18f, 0), ForceMode2D.Impulse);

        // Clearing landed re-arms trigger grading for this jump.
        landed = false;
    }

    /// <summary>
    /// Returns the state to inGame. Landing code calls it too, so the player never stays in hanging
    /// after touching down.
    /// </summary>
    public void destroyRope()
    {
        Destroy(curHook);
        ropeActive = false;
        stateOfTheGame = GameStates.inGame;
    }

    /// <summary>
    /// Reloading the active scene rebuilds its objects, so the new Player starts with fresh
    /// reviveUsed, hookIndex and perfectCounter values.
    /// </summary>
    public void reloadLevel()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

  
}
