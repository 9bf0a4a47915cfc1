using UnityEngine;

public class CoinScale : MonoBehaviour {


	private float X_original; 
	private float Y_original; 

	/// <summary>
	/// X_Limit and Y_Limit offset the PingPong phase of each axis, so the two axes can pulse out of
	/// step.
	/// </summary>
	public float X_Limit;
	public float Y_Limit;
	/// <summary>
	/// PingPong yields 0..1, so each sine argument runs 0..180/rate_of_brake radians; with 60 that
	/// is 0..3, scale rising to its original size and falling to about 0.14 of it. Must not be
	/// zero.
	/// </summary>
	public float rate_of_brake;
	// Use this for initialization
	void Start () {

		//Save the starting scale of a GameObject
		X_original = transform.localScale.x;
		Y_original = transform.localScale.y;

	}

	// Update is called once per frame
	void Update () {

		//Change the x and y scale with sin, PingPong, and Time.time function
		transform.localScale = new Vector3(X_original * Mathf.Sin(180 * Mathf.PingPong(Time.time + X_Limit,1)/ rate_of_brake), Y_original * Mathf.Sin(180 * Mathf.PingPong(Time.time + Y_Limit,1)/ rate_of_brake), transform.localScale.z);
	
	}
}
