using UnityEngine;
using System.Collections;

public class CoinTrans : MonoBehaviour {

	public float B_x;
	public float B_y;
	public float delay;
	public float CycleT;
	public float executeRotZ;
	// Use this for initialization
	IEnumerator Start () {
	
		//Set the position of pointA and pointB
		Vector3 pointA = transform.position;

		//Move from left to right by setting pointA.x+ [value of zero or higher];
		Vector3 pointB = new Vector3(transform.position.x + B_x,transform.position.y + B_y,1);

		//Infinite Loop
		int iterator = 0;
		// Ping-pongs between the start point and B forever; B's z is fixed at 1 whatever the start
		// z is.
		while (true) {

			if (iterator > 0) {
				// The start delay applies only to the first pass.
				delay = 0;
			}
			yield return StartCoroutine(MoveObject(transform, pointA, pointB, CycleT, delay, executeRotZ));
			yield return StartCoroutine(MoveObject(transform, pointB, pointA, CycleT, delay, executeRotZ));
			if (iterator == 0) {
				iterator++;
			}

		}

	}

	IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time, float delay, float rotation)
	{
		// Lerp clamps t below zero, so the object holds at startPos while i climbs to 0; delay
		// counts in cycles, e.g. delay 0.5 with CycleT 2 waits 1 second.
		float i = 0.0f - delay;
		// CycleT is the seconds for one leg and must be above zero.
		float rate = 1.0f/time;
		while (i < 1.0f)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			if (rotation != 0)
			thisTransform.Rotate (0, 0, rotation * Time.deltaTime);
			yield return null;
		}
	}
}
