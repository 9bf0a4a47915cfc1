using UnityEngine;

public class MoveLevel : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Scrolls left at 0.175 units per second until x reaches -16, pausing while the player is
        // stuck.
        if (!CharacterController.isStuck)
        {
            if (transform.position.x > -16)
            {
                transform.Translate(-0.175f * Time.deltaTime, 0f, 0f);
            }
        }

	} 
       
}
