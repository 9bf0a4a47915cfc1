/*
 * Moves an object back and forth each frame by writing a sine or cosine of elapsed time into its
 * local position. Singular mode shifts one coordinate around yOffSet or xOffSet, with Delay
 * shifting the phase. Collection mode overwrites the whole local position with v3Axis scaled by
 * the wave. Each mode and direction flag clears its partner inside Update, so SingularItems and
 * DownUp take over from CollectionItems and UpDown within one frame.
 */
using UnityEngine;

public class CoinBounce : MonoBehaviour {

	public float Magnitude = 0.75f;
	public float movSpeed = 1f;
	public float xCord = 1f;
	public float yCord = 1f;
	public float zCord = 1f;
	public float Delay;
	public float yOffSet;
	public float xOffSet;


	public bool SingularItems = true;
	public bool CollectionItems;

	public bool UpDown;
	public bool DownUp;
	public bool Horizontal;
	public bool HorizSign;


	public Vector3 v3Axis = new Vector3 (1, 1, 1);
	// Use this for initialization
	void Start () {


	}



	// Update is called once per frame
	void Update () {
		

		if (SingularItems) {
			
			if (DownUp) {
				if (!Horizontal) {
					// Example: Magnitude 0.75, movSpeed 1, Delay 0 and yOffSet 2 give y = 2.75 at
					// Time.time ≈ 1.57 and y = 1.25 at ≈ 4.71.
					transform.localPosition = new Vector3 (transform.localPosition.x, yOffSet + Mathf.Sin ((Time.time - Delay) * movSpeed) * Magnitude, transform.localPosition.z);
				} 
				else {
					if (!HorizSign) {
						transform.localPosition = new Vector3 (xOffSet + Mathf.Sin ((Time.time - Delay) * movSpeed) * Magnitude, transform.localPosition.y, transform.localPosition.z);
					}
					else {
						transform.localPosition = new Vector3 (xOffSet - Mathf.Sin ((Time.time - Delay) * movSpeed) * Magnitude, transform.localPosition.y, transform.localPosition.z);

					}

					} // else 1
				UpDown = false;

			}  // End if
		

			// Cosine starts at the top of the swing (offset + Magnitude at phase 0), where the
			// sine branch starts at the centre.
			if (UpDown) {

				if (!Horizontal) {
					transform.localPosition = new Vector3 (transform.localPosition.x, yOffSet + Mathf.Cos ((Time.time - Delay) * movSpeed) * Magnitude, transform.localPosition.z);
				} else {
					transform.localPosition = new Vector3 (xOffSet + Mathf.Cos ((Time.time - Delay) * movSpeed) * Magnitude, transform.localPosition.y, transform.localPosition.z);
				
				} 
				DownUp = false;
			} // end If  
			
		CollectionItems = false;
		}



		if (CollectionItems) {
			if (DownUp) {
				// This mode ignores Delay and both offsets, and the UpDown branch below uses the
				// same sine.
				transform.localPosition = v3Axis * Mathf.Sin((Time.time)*movSpeed) * Magnitude;
				UpDown = false;

			} // end if DownUp

			if (UpDown) {
				transform.localPosition = v3Axis * Mathf.Sin((Time.time)*movSpeed) * Magnitude;
				DownUp = false;

			} // end if UpDown

		SingularItems = false;
		}  //end if CollectionItems
	} // end Update()
} // end CoinBounce
