using UnityEngine;

public class LevelSelectBack : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // In Unity, Escape also reports the Android back button, so a device back press returns to
        // the menu.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("MenuScene");
        }
    }
}
