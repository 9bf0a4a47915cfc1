/*
 * Each frame copies one HelperScript value into this object's TextMesh. If several label flags are
 * set, the later assignment overwrites the earlier ones.
 */
using UnityEngine;

public class GUILabels : MonoBehaviour
{

    public bool scoreLabel, levelLabel, gemsLabel;

    TextMesh scoreText;
    TextMesh levelName;

	// Use this for initialization
	void Start() 
	{
	
	}
	
	// Update is called once per frame
	void Update() 
	{
        if(scoreLabel)
        {
            GetComponent<TextMesh>().text = ("Score: " + HelperScript.score);
        }
        if(levelLabel)
        {
            GetComponent<TextMesh>().text = "Level " + HelperScript.currentLevelNumber;
        }
        if(gemsLabel)
        {
            // The gem total comes from HelperScript.gemsCollected.
            GetComponent<TextMesh>().text = "Gems: " + HelperScript.gemsCollected + "/3";
        }
	}
}
