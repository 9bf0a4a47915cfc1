using UnityEngine;

public class CoinMagnerRange : MonoBehaviour {
    
    private GameObject parent;
    // Use this for initialization
    void Start () {
        parent = GameObject.Find("Monster");
    }
	
	// Update is called once per frame
	void Update () {
        // Requires an object named "Monster" to exist when Start runs; this object then copies its
        // position every frame.
        transform.position = parent.transform.position;
    }
}
