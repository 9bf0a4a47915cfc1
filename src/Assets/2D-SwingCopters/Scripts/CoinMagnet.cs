/*
 * Pulls the coin toward the object named "Monster" at 30 units per second, but only after its
 * trigger last entered a collider tagged "Magnet". Entering any other trigger turns the pull off
 * again.
 */
using UnityEngine;

public class CoinMagnet : MonoBehaviour {

    public bool inside;
    private GameObject parent;
	// Use this for initialization
	void Start () {
        inside = false;
        parent = GameObject.Find("Monster");
    }
	
	// Update is called once per frame
	void Update () {

	}

    void FixedUpdate()
    {
        //magnet activation
        if (inside == true)
        {
            this.gameObject.transform.position = Vector3.MoveTowards(transform.position, parent.transform.position, 30 * Time.deltaTime);
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Magnet")
        {
            inside = true;
        }
        else inside = false;
    }

   
}
