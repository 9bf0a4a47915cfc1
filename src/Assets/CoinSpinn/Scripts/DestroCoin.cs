/*
 * Destroys the coin's object once no camera renders it any longer.
 */
using UnityEngine;

public class DestroCoin : MonoBehaviour {

	void OnBecameInvisible () {
		Destroy (this.gameObject);
		}
	}
