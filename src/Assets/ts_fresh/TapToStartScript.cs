/*
 * Shows a start prompt that hides on the first tap or Space press. Clicking it also starts time
 * and lets the player move.
 */
using UnityEngine;

public class TapToStartScript : MonoBehaviour
{

	// Use this for initialization
	void Start() 
    {
        GetComponent<Renderer>().enabled = true;
	}
	
	// Update is called once per frame
    void Update()
    {
        if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) || (Input.GetKeyDown(KeyCode.Space)))
        {
            if(GetComponent<Renderer>().enabled)
            {
                GetComponent<Renderer>().enabled = false;
            }

        }
    }

    void OnMouseDown()
    {

        // OnMouseDown needs a collider on this object; this starts play directly instead of
        // waiting for CharacterController's Update.
        Time.timeScale = 1.0f;
        CharacterController.canMove = true;
        GetComponent<Renderer>().enabled = false;

    }
}
