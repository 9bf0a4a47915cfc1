/*
 * At start, turns off the Collider2D that GetComponent finds on this object and on each descendant
 * that has one, and records those transforms in selectedUnits. GetComponentsInChildren includes
 * the root itself.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class Deactivator : MonoBehaviour {

	public List<Transform> XT;
	public List<Transform> selectedUnits;

	// Use this for initialization
	void Start () {

		XT = transform.GetComponentsInChildren<Transform> ().ToList();


		foreach (var Unit in XT) {

			if (Unit.GetComponent<Collider2D> () != null) {

				Collider2D otherCollider = Unit.GetComponent<Collider2D> ();

				if (otherCollider != null) otherCollider.enabled = false;
				selectedUnits.Add (Unit);
			}

			}

		}
	
	// Update is called once per frame
	void Update () {
	
	}
}
