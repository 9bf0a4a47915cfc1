/*
 * Makes a sprite act as a menu button. Pressing plays a click and shrinks it, and releasing runs
 * ButtonAction half a second later so the sound can play first. ButtonAction restores the scale
 * and then runs the action of every flag that is set, either opening a fixed web address or
 * loading the level-select scene, so several actions can fire from one press.
 */
using UnityEngine;

public class btnScale : MonoBehaviour {


    public float InitialScale = 1f;
    public float ActiveScale = .8f;

    public AudioClip btnClick;


    public bool Facebook;
    public bool PlayGame;
    public bool WatchVideo;
    public bool MoreGames;
    public bool TryGame;



    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {

	}

      void OnMouseDown()
    {
        PlayAudioButtons ();

        transform.localScale = new Vector2 (ActiveScale, ActiveScale); 
        
    }

      void OnMouseUp()
      {
        // Invoke finds the method by its name, so renaming ButtonAction silently stops the action.
        Invoke ("ButtonAction", 0.5f); // delay for audio clip
      }



    void PlayAudioButtons() 
    {
        GetComponent<AudioSource>().PlayOneShot(btnClick);
    }


    
    void ButtonAction() {
        // scale is restored
        transform.localScale = new Vector2(InitialScale, InitialScale);
        
        if (Facebook) {
            Application.OpenURL("https://www.facebook.com/bravoria");
        }
        
        if (PlayGame) {
            Application.LoadLevel ("LevelSelectScene");
        }

        if (TryGame) {
            Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Games");
        }

        if (MoreGames) {
            Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Games");
        }


        if (RateButton) {
            Application.OpenURL ("https://play.google.com/store/apps/details?id=com.examplegames.swingcopters2");
        }
    }
        
    public bool RateButton;


}
