using UnityEngine;

public class SelectLevelClick : MonoBehaviour {

    [Tooltip("ALWAYS name your levels by the following convention: Level + levelNumber. And keep them in the correct order: first level name -> Level1, second level name -> Level2, third level name -> Level3, etc.")]
    public string LevelName;
     [Tooltip("Level Arguments(any value you might further need to use in other scripts). For us, that is the number of gems the player can collect maximum, in each level.")]    
    public int levelArguments;
    public SpriteRenderer star1;
    public SpriteRenderer star2;
    public SpriteRenderer star3;
    public Sprite earnedStar;
    public Sprite notEarnedStar;
    public GameObject lockedIcon;
    public TextMesh levelNumberMesh;
    public int lvlNumber;
    [Tooltip("If the level is to be locked or not, by default")]
    public bool lockedByDefault;
    [Tooltip("Set this level as the last level of the game.")]
    public bool isLastLevel;


    /// <summary>
    /// Each level button writes its own keys: LevelName for the lock state, LevelName + "StarCount"
    /// and LevelName + "_Arguments".
    /// </summary>
    void Start()
    {
        // if the level name is not null
        if (LevelName != string.Empty)
        {
            // if this is the last level, save it in the prefs.
            if (isLastLevel) PlayerPrefs.SetString("LastLevelName", LevelName);
            // save the level arguments in the prefs so the next scripts can extract it
            PlayerPrefs.SetInt(LevelName + "_Arguments", levelArguments);

            // if level doesn't have a key with this name, set it as locked/unlocked as per through it's script parameters and set the star count to 0
            if (PlayerPrefs.HasKey(LevelName) == false)
            {
                Initial_Level_Setup();
            }
        }
        else Debug.Log("SelectLevelClick.cs script attached to " + gameObject.name + ", LevelName variable,  must not be null!!");

        // display the amount of stars that you got before, or hide it if the level is still locked
        if (PlayerPrefs.GetString(LevelName, "locked") == "unlocked")
        {
            levelNumberMesh.gameObject.SetActive(true);
            levelNumberMesh.text = lvlNumber.ToString();
            lockedIcon.SetActive(false);

            // Zero stars, or any count outside 1..3, leaves the star sprites as set in the scene.
            if (PlayerPrefs.GetInt(LevelName + "StarCount", 0) == 0)
            {

            }

            if (PlayerPrefs.GetInt(LevelName + "StarCount", 0) == 1)
            {
                star1.sprite = earnedStar;
                star2.sprite = notEarnedStar;
                star3.sprite = notEarnedStar;
            }

            if (PlayerPrefs.GetInt(LevelName + "StarCount", 0) == 2)
            {
                star1.sprite = earnedStar;
                star2.sprite = earnedStar;
                star3.sprite = notEarnedStar;
            }

            if (PlayerPrefs.GetInt(LevelName + "StarCount", 0) == 3)
            {
                star1.sprite = earnedStar;
                star2.sprite = earnedStar;
                star3.sprite = earnedStar;
            }



        }
        else
        {
            lockedIcon.SetActive(true);
            levelNumberMesh.gameObject.SetActive(false);
        }



	}

    // this method excecutes whenever the level gets locked/unlocked for the very first time, and sets the star count to 0
    void Initial_Level_Setup()
    {
        if (lockedByDefault) PlayerPrefs.SetString(LevelName, "locked");
        else PlayerPrefs.SetString(LevelName, "unlocked");
        // Key names must match exactly wherever else they are read: the star key has no separator,
        // while the arguments key uses an underscore.
        PlayerPrefs.SetInt(LevelName + "StarCount", 0);
    }
    // unlock all levelsetup.
    void Initial_Level_Setup_UNLOCKALL(bool giveStars)
    {
        PlayerPrefs.SetString(LevelName, "unlocked");
        // The integer upper bound is exclusive, so 0..3 stars.
        if (giveStars) PlayerPrefs.SetInt(LevelName + "StarCount", Random.Range(0, 4));
        else PlayerPrefs.SetInt(LevelName + "StarCount", 0);
    }
    
    // IF THE LEVEL IS CLICKED AND IS UNLOCKED, LOAD IT
    void OnMouseUp()
    {
        // "Level1" is always playable even if its saved state says locked.
        if (PlayerPrefs.GetString(LevelName, "locked") == "unlocked" || LevelName == "Level1")
        {
            // Set before the load so the chosen level number is in place when the level scene
            // starts.
            HelperScript.currentLevelNumber = lvlNumber;
            Application.LoadLevel(LevelName);
        }
	}

    void RequestInterstitial()
    {
    }
}
