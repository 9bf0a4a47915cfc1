using UnityEngine;

public class CGMov : MonoBehaviour {

	public float xA;
	public float yA;
	public float zA;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		// Rotation rates are degrees per second; scaling by deltaTime keeps the spin speed the
		// same at any frame rate.
		transform.Rotate(xA * Time.deltaTime, yA * Time.deltaTime, zA * Time.deltaTime);
	}
}
