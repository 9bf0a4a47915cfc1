/*
 * Gives a scenery object a random bush, cactus or flower sprite once at start, shifts its position
 * to suit that sprite and may flip it. Start picks a number, rerolls it out of the ignore interval
 * and may redraw it by sync group. Random_SetVeg then maps the number to a sprite name, and
 * Stabilization computes the shifted position and applies the flip.
 */
using UnityEngine;

public class RandomVeg : MonoBehaviour {
	public int RandomSeed;
	public bool Syncronize;


	public string SyncGroup;

	public bool Mirror;
	public bool rndMirror;


	public Vector3 InitialVector;
	public Vector3 Stabilizer;
	public Vector3 ResultVector;

	public int initialRandom;
	public int IgnoreIntervalA;
	public int IgnoreIntervalB;
	public int newRandom;




	/// <summary>
	/// Random.Range with ints excludes B, so (1, 12) yields 1–11.
	/// </summary>
	int Randomize(int A, int B) {
		int result = Random.Range (A, B);


		return result;
	}

	Vector3 Stabilization(Transform transform, float X, float Y, float Z) {
		Stabilizer = new Vector3 (X, Y, Z);
		ResultVector = transform.position + Stabilizer;

		if (Mirror) {
			transform.Rotate (0,180,0);
		} //end if Mirror
		else if (rndMirror) {
			float randMirror;
			// Values 0–4 (five of eleven) leave the sprite unflipped, and 5–10 turn it 180 degrees
			// about Y.
			int ran = Random.Range (0, 11);
			if (ran < 5) {
				randMirror = 0;
			} else {
				randMirror = 180;
			}
			transform.Rotate(0,randMirror,0);
		} // end ifRadomMirror
		return ResultVector;

	} // end Stabilization

	Vector3 Random_SetVeg(Transform transform, int Result, string SyncGroupValue) {

		SpriteRenderer sprite = transform.GetComponent<SpriteRenderer> ();

		switch (Result) {

		case 1:
			sprite.sprite = Resources.Load<Sprite>("bush-S-1");
			ResultVector = Stabilization (transform, 0, 0, 0);

			break;

		case 2:
			sprite.sprite = Resources.Load<Sprite>("bush-S-2");
			ResultVector = Stabilization (transform, 0, 0, 0);
			break;

		case 3:
			sprite.sprite = Resources.Load<Sprite>("bush-S-3");
			ResultVector = Stabilization (transform, 0, 0, 0);
			break;

		case 4:
			sprite.sprite = Resources.Load<Sprite>("cactus-S-1");
			// Example: an object at (3, 1, 0) ends at (3, 0.8, 0).
			ResultVector = Stabilization (transform, 0, -0.2f, 0);
			break;

		case 5:
			sprite.sprite = Resources.Load<Sprite>("cactus-S-2");
			ResultVector = Stabilization (transform, 0, -0.2f, 0);
			break;

		case 6:
			sprite.sprite = Resources.Load<Sprite>("cactus-S-3");
			ResultVector = Stabilization (transform, 0, -0, 0);
			break;

		case 7:
			sprite.sprite = Resources.Load<Sprite>("cactus-S-4");
			ResultVector = Stabilization (transform, 0, -0.1f, 0);
			break;

		case 8:
			sprite.sprite = Resources.Load<Sprite>("flower-S-1");
			ResultVector = Stabilization (transform, 0, -0.1f, 0);
			break;

		case 9:
			sprite.sprite = Resources.Load<Sprite>("flower-S-2");
			ResultVector = Stabilization (transform, 0, -0.1f, 0);
			break;

		case 10:
			sprite.sprite = Resources.Load<Sprite>("flower-S-3");
			ResultVector = Stabilization (transform, 0, -0.1f, 0);
			break;

		case 11:
			sprite.sprite = Resources.Load<Sprite>("flower-S-4");
			ResultVector = Stabilization (transform, 0, -0.1f, 0);
			break;

		// An unmatched number loads nothing and returns ResultVector as it already stood.
		default:
			break;

		} // end Switch

		return ResultVector;

	} // end Random_SetVeg

	// Use this for initialization
	void Start () {
		// Forcing this on gives every object without Mirror a random flip.
		rndMirror = true;
		InitialVector = transform.position; 

		RandomSeed = Randomize (1, 12);

		// The interval is inclusive, so if it covers all of 1–11 this loop never ends.
		// initialRandom and newRandom only record the last rejected and the last drawn values.
		while (RandomSeed>=IgnoreIntervalA && RandomSeed<=IgnoreIntervalB) {
			initialRandom = RandomSeed;
			RandomSeed = Randomize(1, 12);
			newRandom = RandomSeed;

		}




		if (!Syncronize) {
			
			SyncGroup = "No Group";

		} else if (SyncGroup == string.Empty) {

			SyncGroup = "Random";

		} else {
			
			// A named group redraws from its own range (bush 1–3, cactus 4–7, flower 8–11) and
			// ignores the interval filter. Any other name keeps the filtered number.
			if (SyncGroup == "Bush") {
				RandomSeed = Randomize(1, 4);
			}

			if (SyncGroup == "Cactus") {
				RandomSeed = Randomize(4, 8);
			}

			if (SyncGroup == "Flower") {
				RandomSeed = Randomize(8, 12);
			}

		}


		 transform.position = Random_SetVeg (transform, RandomSeed, SyncGroup); 


	
		}
		




	
	// Update is called once per frame
	void Update () {
	
	}
}
