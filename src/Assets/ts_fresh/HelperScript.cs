/*
 * Keeps game state in statics that outlive scene loads. CharacterController.Start resets the score
 * and gem fields for each run.
 */
using UnityEngine;

public class HelperScript : MonoBehaviour
{
 
    public static int gemsCollected;
    public static double score = 0;
    public static string levelName;
    public static bool collectedPinkGem;
    public static bool collectedGreenGem;
    public static bool collectedBlueGem;
    public static bool collectedAquaGem;
    public static bool collectedGoldGem;
    public static bool collectedOrangeGem;
    public static int currentPage;
    /// <summary>
    /// Used to build scene and unlock key names such as "Level4".
    /// </summary>
    public static int currentLevelNumber;

	// Use this for initialization
	void Start() 
    {
 
	}
}
