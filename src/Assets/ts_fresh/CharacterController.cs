/*
 * Drives an auto-running 2D player and the level flow around it. Update forces horizontal velocity
 * to maxSpeed, tracks ground contact and vertical direction, and passes jump input to a touch
 * handler or a keyboard handler. Update also freezes or unfreezes time from the static canMove.
 * Trigger contacts add coins and gems to HelperScript's statics, set static flags that other
 * scripts read (MoveLevel stops scrolling while isStuck is set), and at the finish store a star
 * count in PlayerPrefs and load the next scene. Statics outlive scene loads, so Start must reset
 * them; ads are created in Start and destroyed in OnDestroy.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class CharacterController : MonoBehaviour
{
    /// <summary>
    /// Update writes this into the rigidbody's x velocity every frame; death sets it to 0, and the
    /// F1 and F5 triggers set it to 5 and 5.5.
    /// </summary>
    public float maxSpeed; 
    private Animator anim;
	public AudioClip pickupCoin;
    public AudioClip jumpSound;
    public AudioClip pickupGem;
	public AudioClip[] coinSounds;
    public Transform groundCheck; 
    public float groundRadius;
	public float JumpForce;
	/// <summary>
	/// Becomes true when the hold-to-rise boost runs out, blocking more boost until landing or a
	/// new tap clears it.
	/// </summary>
	private bool DoubleJump;    
	public LayerMask whatIsGround;
    /// <summary>
    /// Static so other scripts can read it; set when x did not change since the previous frame.
    /// </summary>
    public static bool isStuck;
	public static bool isDead;
    public static bool closeToFinish;
    /// <summary>
    /// Set by a tap in either jump handler or by TapToStartScript; while false, Update holds
    /// Time.timeScale at 0.
    /// </summary>
    public static bool canMove;
    public static bool stopCameraMark;
	public static bool onGround = false;
	private float curPos;
	private float lastPos;
	/// <summary>
	/// Advances at three times real time during the boost, so the 0.45, 1 and 2.3 thresholds mean
	/// about 0.15, 0.33 and 0.77 seconds of holding.
	/// </summary>
	private float jumpTimer;
	private bool isJumping;
	private bool playedJumpSound;
	private float curposY;
	private float lastposY;
	private bool goingDown = false;
    private GameObject jumpParticles;
    private GameObject landingParticles;
    private bool JLPCanPlay;
    /// <summary>
    /// Seconds since the last dust effect; the dust effects are blocked until it reaches 0.25.
    /// </summary>
    private float JLPTimer;
    /// <summary>
    /// Cleared by a DeactivateJump trigger, which turns off the hold boost for the rest of the run;
    /// Start sets it back to true.
    /// </summary>
    private bool canDoubleJump;
    private GameObject F1;
    private GameObject F2;
    private GameObject F3;
    private GameObject F4;
    private GameObject F5;
    public AudioClip finishEffectSound;
	
	void Awake()
	{
        anim = GetComponent<Animator>();
        // Each tag F1 to F5 must match at least one scene object, or indexing [0] on the empty
        // result throws here.
        F1 = GameObject.FindGameObjectsWithTag("F1")[0];
        F2 = GameObject.FindGameObjectsWithTag("F2")[0];
        F3 = GameObject.FindGameObjectsWithTag("F3")[0];
        F4 = GameObject.FindGameObjectsWithTag("F4")[0];
        F5 = GameObject.FindGameObjectsWithTag("F5")[0];
	}

    /// <summary>
    /// These statics survive scene loads, including the reload on death, so every run starts by
    /// zeroing them.
    /// </summary>
    private void ResetHelperScriptVariables()
    {
        HelperScript.gemsCollected = 0;
        HelperScript.score = 0;
        HelperScript.collectedBlueGem = false;
        HelperScript.collectedGreenGem = false;
        HelperScript.collectedPinkGem = false;
        HelperScript.collectedAquaGem = false;
        HelperScript.collectedGoldGem = false;
        HelperScript.collectedOrangeGem = false;
    }

	void Start()
	{
        coinSoundTimer = 0;
        coinSoundCounter = 0;
        canDoubleJump = true;
        onGround = true;
        // Each dust object is created once and then moved and replayed by PlayParticles, not
        // created again per jump.
        jumpParticles = (GameObject)Instantiate(Resources.Load("dustParticles"));
        landingParticles = (GameObject)Instantiate(Resources.Load("dustParticlesLand"));
        JLPTimer = 0;
        JLPCanPlay = true;

 
        stopCameraMark = false;
        closeToFinish = false;
        isStuck = false;
        isDead = false;
        jumpTimer = 0;

        ResetHelperScriptVariables();
        // The level name becomes the prefix of the PlayerPrefs star key and is compared with the
        // LastLevelName setting.
        HelperScript.levelName = Application.loadedLevelName;

        
        // Overwrites any value set in the Inspector.
        groundRadius = 0.3f;
        // With canMove false, the next Update sets timeScale to 0, so the level stays frozen until
        // a tap.
        canMove = false;
        ads_init();
	}

    private void Update()
    {
        // Time.deltaTime is scaled by timeScale, so this cooldown does not advance while the game
        // is frozen.
        JLPTimer += Time.deltaTime;
        if(JLPTimer < 0.25f)
        {
            JLPCanPlay = false;
        }
        else
        {
            JLPCanPlay = true;
        }
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("LevelSelectScene");
        }
        if(canMove)
        {
            Time.timeScale = 1;
        }
        if(!canMove)
        {
            Time.timeScale = 0;
        }
        // The trigger sets isDead, and the reload happens here on the next frame; the reload runs
        // Start again, which clears isDead.
        if(isDead)
        {
            maxSpeed = 0;
            isStuck = true;
            Application.LoadLevel(Application.loadedLevelName);
        }
        curPos = transform.position.x;
        // Exact equality of x marks the player as stuck, for example against a wall; a move to the
        // left keeps the previous value.
        if(curPos == lastPos)
        {
            isStuck = true;
        }
		else if(curPos > lastPos)
		{
			isStuck = false;
		}

		// We made our moves, let's put our new position to compare
		lastPos = curPos;

        //keeping track of the y position to see what direction the character is moving.
        curposY = transform.position.y;
        // When y is unchanged, the previous direction is kept.
        if (curposY < lastposY)
        {
            goingDown = true;
		}
		else if(curposY > lastposY)
        {
            goingDown = false;
		}
        lastposY = curposY;
		
		
        // Only x is forced; y keeps whatever gravity and the jump code produced.
        GetComponent<Rigidbody2D>().velocity = new Vector2(maxSpeed, GetComponent<Rigidbody2D>().velocity.y);
		// Landing clears isJumping only while falling, so the takeoff frame, still touching the
		// ground, does not cancel a new jump.
		if(Physics2D.OverlapCircle(groundCheck.position, groundRadius, whatIsGround)!= null && goingDown == true)
		{
			isJumping = false;
		}

        // onGround still holds last frame's value here, so this fires on the first frame of
        // contact; the 0.25 s cooldown stops repeated dust.
        if(Physics2D.OverlapCircle(groundCheck.position, groundRadius, whatIsGround) != null && onGround == false && JLPCanPlay == true)
        {
            PlayParticles(0.5f, -0.7f, landingParticles);
            JLPTimer = 0;
        }


		// Must run after the landing check, because it overwrites the onGround value that check
		// depends on.
		if(Physics2D.OverlapCircle(groundCheck.position, groundRadius, whatIsGround) != null)
        {
            onGround = true;
			playedJumpSound = false;
		}
        else
        {
            onGround = false;

        }

        if(Application.isMobilePlatform)
        {
            JumpHandlerMobile();
        }
        else if(!Application.isMobilePlatform)
        {
            JumpHandler_NonMobile();
        }
		
        anim.SetBool("Ground", onGround);         
        anim.SetFloat ("VerticalSpeed", GetComponent<Rigidbody2D>().velocity.y );

        // Touching the ground clears the boost state, so the next airborne hold can boost again.
        if (onGround)
        {
			DoubleJump = false;
            jumpTimer = 0f;
        }
        // Airborne frames return here, so the coin-sound reset below only advances while grounded.
        if(!onGround)
        {
            return;
        }
		float move = Input.GetAxis ("Horizontal");
        anim.SetFloat("Speed", Mathf.Abs(move));
        coinSoundTimer += Time.deltaTime;
        // If more than 1.25 s passes since the last coin, the clip sequence starts again from the
        // first clip.
        if(coinSoundTimer > 1.25f)
        {
            coinSoundCounter = 0;
        }
    }

    private void LateUpdate()
    {
        // Caps the fall speed at 13 units per second, after the frame's other updates.
        if( GetComponent<Rigidbody2D>().velocity.y < -13 )
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2( GetComponent<Rigidbody2D>().velocity.x, -13 );
        }
        
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        // Death shows an interstitial if one is loaded; the scene reload happens in the next
        // Update.
        if(coll.tag == "killerObject")
        {
            isDead = true;

            //Ads
           show_full(); 
        }
        else if(coll.tag == "C_Green" || coll.tag == "C_Blue" || coll.tag == "C_Normal" || coll.tag == "C_Orange")
        {
            HelperScript.score += 100;
            Destroy(coll.gameObject);


            int randomSpawn;
            string PFName;
            GameObject newCoinParticle;
            // The integer Random.Range excludes its maximum, so this yields 1 to 5 and loads one
            // of five resources, for example "PF-CPSG3".
            randomSpawn = Random.Range(1,6); 
            PFName = "PF-CPSG" + randomSpawn;
            newCoinParticle = (GameObject)Instantiate(Resources.Load(PFName));
            PlayParticles(0.3f, 0, newCoinParticle);
            Destroy(newCoinParticle, 0.8f);
			
			//pick up a coin
			coinSoundTimer = 0;
			// The sound plays 0.3 s later through Invoke; the timer reset keeps the clip sequence
			// going.
			Invoke("PlayCoinSounds", 0.3f);
			
        }
        else if(coll.tag == "G_Blue")
        {
            // Each gem colour removes the gem, plays the shared burst effect, sets its colour flag
            // and adds one to the shared gem count.
            Destroy(coll.gameObject);
            GameObject newGemParticle;
            newGemParticle = (GameObject)Instantiate(Resources.Load("EX_1"));
            PlayParticles(0.2f, 0, newGemParticle);
            HelperScript.collectedBlueGem = true;
			Invoke("PlayGemPickupSound", 0.2f);
            HelperScript.gemsCollected ++;
        }
        else if(coll.tag == "G_Green")
        {
            Destroy(coll.gameObject);
            GameObject newGemParticle;
            newGemParticle = (GameObject)Instantiate(Resources.Load("EX_1"));
            PlayParticles(0.2f, 0, newGemParticle);
            HelperScript.collectedGreenGem = true;
			Invoke("PlayGemPickupSound", 0.2f);
            HelperScript.gemsCollected ++;
        }
        else if(coll.tag == "G_Pink")
        {
            Destroy(coll.gameObject);
            GameObject newGemParticle;
            newGemParticle = (GameObject)Instantiate(Resources.Load("EX_1"));
            PlayParticles(0.2f, 0, newGemParticle);
            HelperScript.collectedPinkGem = true;
			Invoke("PlayGemPickupSound", 0.2f);
            HelperScript.gemsCollected ++;
        }
        else if (coll.tag == "G_Aqua")
        {
            Destroy(coll.gameObject);
            GameObject newGemParticle;
            newGemParticle = (GameObject)Instantiate(Resources.Load("EX_1"));
            PlayParticles(0.2f, 0, newGemParticle);
            HelperScript.collectedAquaGem = true;
            Invoke("PlayGemPickupSound", 0.2f);
            HelperScript.gemsCollected ++;
        }
        else if (coll.tag == "G_Gold")
        {
            Destroy(coll.gameObject);
            GameObject newGemParticle;
            newGemParticle = (GameObject)Instantiate(Resources.Load("EX_1"));
            PlayParticles(0.2f, 0, newGemParticle);
            HelperScript.collectedGoldGem = true;
            Invoke("PlayGemPickupSound", 0.2f);
            HelperScript.gemsCollected ++;
        }
        else if (coll.tag == "G_Orange")
        {
            Destroy(coll.gameObject);
            GameObject newGemParticle;
            newGemParticle = (GameObject)Instantiate(Resources.Load("EX_1"));
            PlayParticles(0.2f, 0, newGemParticle);
            HelperScript.collectedOrangeGem = true;
            Invoke("PlayGemPickupSound", 0.2f);
            HelperScript.gemsCollected ++;
        }
        else if(coll.tag == "closeToFinishMark")
        {
            closeToFinish = true;
        }
        else if(coll.tag == "stopCameraMark")
        {
            stopCameraMark = true;
        }
        else if(coll.tag == "DeactivateJump")
        {
            canDoubleJump = false;
        }
        else if (coll.tag == "F1")
        {
            // F1 and F5 change the run speed as well; F2 to F4 only play their effect and sound.
            maxSpeed = 5f;
            F1.GetComponent<ParticleSystem>().Play();
            Invoke("PlayFinishSoundEffect", 0.1f);
        }
        else if (coll.tag == "F2")
        {
            F2.GetComponent<ParticleSystem>().Play();
            Invoke("PlayFinishSoundEffect", 0.1f);
        }
        else if(coll.tag == "F3")
        {
            F3.GetComponent<ParticleSystem>().Play();
            Invoke("PlayFinishSoundEffect", 0.1f);
        }
        else if(coll.tag == "F4")
        {
            F4.GetComponent<ParticleSystem>().Play();
            Invoke("PlayFinishSoundEffect", 0.1f);
        }
        else if(coll.tag == "F5")
        {
            maxSpeed = 5.5f;
            F5.GetComponent<ParticleSystem>().Play();
            Invoke("PlayFinishSoundEffect", 0.1f);
        }
        else if(coll.tag == "levelFinished")
        {
            // Stars come from the gem count: 1–3 gives 1, 4–5 gives 2, 6 gives 3, and 0 gives
            // none. A stored value is only raised, never lowered. For example, 4 gems with a
            // stored 1 writes 2 and unlocks the next level. A replay that earns no more stars
            // unlocks nothing, but the next level still loads.
            int stars = 0;
            stars = PlayerPrefs.GetInt(HelperScript.levelName + "StarCount", 0);

            if(HelperScript.gemsCollected == 1 || HelperScript.gemsCollected == 2 || HelperScript.gemsCollected == 3)
            {
                if (stars < 1)
                {
                    PlayerPrefs.SetInt(HelperScript.levelName + "StarCount", 1);
                    UnlockNextLevel();
                }

            }
            else if(HelperScript.gemsCollected == 4 || HelperScript.gemsCollected == 5 )
            {
                if (stars < 2)
                {
                    PlayerPrefs.SetInt(HelperScript.levelName + "StarCount", 2);
                    UnlockNextLevel();
                }
            }
            else if(HelperScript.gemsCollected == 6)
            {
                if (stars < 3)
                {
                    PlayerPrefs.SetInt(HelperScript.levelName + "StarCount", 3);
                    UnlockNextLevel();
                }
            }
            LoadNextLevel();
        }

    }

    private void LoadNextLevel()
    {
        // The level named in LastLevelName returns to level select. Any other level loads "Level"
        // plus the next number, for example 3 leads to "Level4".
        if(PlayerPrefs.GetString("LastLevelName") == HelperScript.levelName)
        {
            Application.LoadLevel("LevelSelectScene");
        }
        else
        {
            HelperScript.currentLevelNumber++;
            Application.LoadLevel("Level" + (HelperScript.currentLevelNumber));
        }
    }

    private void UnlockNextLevel()
    {
        // Writes the unlock key for the following level, for example "Level4", unless this is the
        // last level.
        if (PlayerPrefs.GetString("LastLevelName") != HelperScript.levelName)
        {
            PlayerPrefs.SetString("Level" + (HelperScript.currentLevelNumber + 1), "unlocked");
        }
    }



	
	/// <summary>
	/// A touch that begins starts a jump; a touch held or moved while airborne adds the boost. The
	/// first tap on a frozen level only sets canMove, because timeScale is still 0 until the next
	/// Update.
	/// </summary>
	void JumpHandlerMobile()
	{ 	
	
		if(isJumping == false || DoubleJump == false)
		{
			if((Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Began) || (Input.GetKeyDown(KeyCode.Space)))
			{
				// Every tap restarts the boost state, so a tap in the air re-arms the hold boost
				// without a new takeoff impulse.
				DoubleJump = false;
			    jumpTimer = 0;
			    canMove = true;
				if(!isJumping && !DoubleJump && Time.timeScale > 0)
				{
						isJumping = true;
						anim.SetBool("Ground", false);
			        	// Zeroing y first makes the jump height independent of any earlier fall
			        	// speed.
			        	GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 0);
			        	GetComponent<Rigidbody2D>().AddForce(new Vector2(0f, JumpForce));
                        if(JLPCanPlay == true)
                        {
                            PlayParticles(-0.1f, 0, jumpParticles);
                            JLPTimer = 0;
                        }
						// PlayJumpSound plays only if the boost has not already played the sound;
						// ground contact clears that flag again.
						Invoke("PlayJumpSound", 0.3f);
				}
				// Returning here keeps the tap frame from also applying boost.
				return;
			}
		}
		// While airborne, a held touch raises jumpTimer. Below 0.45 it adds 30 units of upward
		// force each frame. Up to 1 and then up to 2.3, it sets y velocity to Lerp(10, 0,
		// deltaTime*22 or *32); at 60 fps that is about 6.3, then 4.7. Beyond 2.3 the boost ends.
		if(!onGround && !DoubleJump && Time.timeScale > 0)
		{
            if(Input.touchCount > 0 && (Input.GetTouch(0).phase == TouchPhase.Stationary || Input.GetTouch(0).phase == TouchPhase.Moved))
            {
                if(canDoubleJump == true)
                {
                    isJumping = true;
                    anim.SetBool("Ground", false);

                    jumpTimer += Time.deltaTime * 3;
                    // On touch, the jump sound plays once early in the boost, so the delayed
                    // PlayJumpSound then skips.
                    if(jumpTimer > 0.1 && !playedJumpSound)
                    {
                        GetComponent<AudioSource>().PlayOneShot(jumpSound, 0.7f);
                        playedJumpSound = true;
                    }
                    if (jumpTimer < 0.45f)
                    {
                        GetComponent<Rigidbody2D>().AddForce(new Vector2(0f, 30f));
                    }
                    else if (jumpTimer > 0.45f && jumpTimer < 1f)
                    {
                        GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, Mathf.Lerp(10f, 0f, Time.deltaTime * 22f));
                    }
                    else if (jumpTimer > 1f && jumpTimer < 2.3f)
                    {
                        GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, Mathf.Lerp(10f, 0f, Time.deltaTime * 32f));
                    }
                    else
                    {
                        DoubleJump = true;
                        jumpTimer = 0;
                    }
                }  
            }
            
		}
	}

    /// <summary>
    /// Follows the touch handler, but the boost needs Space held, has no sound of its own, and uses
    /// lerp factors 20 and 30.
    /// </summary>
    void JumpHandler_NonMobile()
    {

        if (isJumping == false || DoubleJump == false)
        {
            if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) || (Input.GetKeyDown(KeyCode.Space)))
            {
                DoubleJump = false;
                jumpTimer = 0;
                canMove = true;
                if (!isJumping && !DoubleJump && Time.timeScale > 0)
                {
                    isJumping = true;
                    anim.SetBool("Ground", false);
                    GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 0);
                    GetComponent<Rigidbody2D>().AddForce(new Vector2(0f, JumpForce));
                    if (JLPCanPlay == true)
                    {
                        PlayParticles(-0.1f, 0, jumpParticles);
                        JLPTimer = 0;
                    }
                    Invoke("PlayJumpSound", 0.3f);
                }
                return;
            }
        }
        if (!onGround && !DoubleJump && Time.timeScale > 0)
        {
            if ( Input.GetKey(KeyCode.Space) && canDoubleJump == true)
            {
                isJumping = true;
                anim.SetBool("Ground", false);

                jumpTimer += Time.deltaTime * 3;

                if (jumpTimer < 0.45f)
                {
                    GetComponent<Rigidbody2D>().AddForce(new Vector2(0f, 30f));
                }
                else if (jumpTimer > 0.45f && jumpTimer < 1f)
                {
                    GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, Mathf.Lerp(10f, 0f, Time.deltaTime * 20f));
                }
                else if (jumpTimer > 1f && jumpTimer < 2.3f)
                {
                    GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, Mathf.Lerp(10f, 0f, Time.deltaTime * 30f));
                }
                else
                {
                    DoubleJump = true;
                    jumpTimer = 0;
                }
            }

        }



    }

    private void PlayParticles(float offsetX, float offsetY, GameObject particleSystemObj)
    {
        // Uses the player's localPosition, which equals its world position only when the player
        // has no parent.
        particleSystemObj.transform.position = new Vector2(gameObject.transform.localPosition.x + offsetX, gameObject.transform.localPosition.y + offsetY);
        // Objects without a ParticleSystem are still moved, just not played.
        if(particleSystemObj.GetComponent<ParticleSystem>() != null)
        {
            particleSystemObj.GetComponent<ParticleSystem>().Play();
        }
    }

    private void MagnetPowerup(float time)
    {
    }
	
	void PlayJumpSound()
	{
		// The guard stops the delayed call from repeating a sound the touch boost already played.
		if(!playedJumpSound)
		{
			GetComponent<AudioSource>().PlayOneShot(jumpSound, 0.8f);
			playedJumpSound = true;
		}
	}
	
	
    private int coinSoundCounter;
    private float coinSoundTimer;
	/// <summary>
	/// Needs at least six clips in coinSounds. Coins in quick succession step through clips 0 to 5,
	/// and the sixth clip wraps the counter to 0. All play at volume 3.
	/// </summary>
	private void PlayCoinSounds()
	{
        coinSoundCounter += 1;
        if (coinSoundCounter == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(coinSounds[0], 3);
        }
        else if (coinSoundCounter == 2)
        {
            GetComponent<AudioSource>().PlayOneShot(coinSounds[1], 3);
        }
        else if (coinSoundCounter == 3)
        {
            GetComponent<AudioSource>().PlayOneShot(coinSounds[2], 3);
        }
        else if (coinSoundCounter == 4)
        {
            GetComponent<AudioSource>().PlayOneShot(coinSounds[3], 3);
        }
        else if (coinSoundCounter == 5)
        {
            GetComponent<AudioSource>().PlayOneShot(coinSounds[4], 3);
        }
        else if (coinSoundCounter == 6)
        {
            GetComponent<AudioSource>().PlayOneShot(coinSounds[5], 3);
            coinSoundCounter = 0;
        }
	}
	
	void PlayGemPickupSound()
	{
		GetComponent<AudioSource>().PlayOneShot(pickupGem, 2);
	}

    void PlayFinishSoundEffect()
    {
        GetComponent<AudioSource>().PlayOneShot(finishEffectSound, 2);
    }

   
    public string banner_id;
    public string full_id;
    private BannerView bannerView;
    private InterstitialAd interstitial;
    /// <summary>
    /// Creates a bottom smart banner and an interstitial and starts loading both; show_full can
    /// only show the interstitial once loading has finished.
    /// </summary>
    private void ads_init()
    {
        banner_id = "YOUR_BANNER_AD_UNIT_ID";
        full_id = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        bannerView = new BannerView(banner_id, AdSize.SmartBanner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);

        interstitial = new InterstitialAd(full_id);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    private void show_banner()
    {
        bannerView.Show();
    }

    public void show_full()
    {
        // If the interstitial has not loaded yet, nothing is shown.
        if(interstitial.IsLoaded())
            interstitial.Show();
    }

    /// <summary>
    /// A scene reload destroys this object, so both ad objects are released here and created again
    /// by the next Start.
    /// </summary>
    private void OnDestroy()
    {
        bannerView.Destroy();
        interstitial.Destroy();
    }

}
