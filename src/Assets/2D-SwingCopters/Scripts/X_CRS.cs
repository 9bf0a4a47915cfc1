using UnityEngine;

public class X_CRS : MonoBehaviour {

	int RandomResult;
	int StaticRandom;
	public bool EnableSync;
	public bool FullRandom;
	public bool GroupRandom;
	public bool TagRandom;

	[System.Serializable]
	public class Group {

		public string GroupLabel;
		public string GroupName;
	}

	[Array]
	public Group[] IGroup;

	/// <summary>
	///	Unity returns a random integer between 1 and n and returns the result
	/// </summary> 
	int Randomize() {
		// The upper bound is exclusive, giving 1..4, one per animator case below.
		int result = Random.Range (1, 5);
		
		return result;
	}

	/// <summary>
	///	Changes the animator controller of the child according to the given number using a switch
	/// </summary> 
	void Random_SetCoin(Transform child, int Result) {
		
		// Every child reached needs an Animator.
		Animator childAnimator = child.GetComponent<Animator>();
		
		//use that variable to change the controller of the attached animator
		switch (Result) {
			
		case 1:
			childAnimator.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Orange_Coin_0");
			break;
		case 2:
			childAnimator.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Green_Coin_0");
			break;
		case 3:
			childAnimator.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Blue_Coin_0");
			break;
		case 4:
			childAnimator.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController> ("Simple_Coin_0");
			break;
		default:
			break;
			
			
			
		} // end switch
	}    // Random_SetCoin

	/// <summary>
	/// Start this instance using the above methods.
	/// </summary> 
	void Start () {

		// Drawn once so all synced children of the full pass share one coin type.
		StaticRandom = Randomize ();

		if (FullRandom) {
			

				foreach(Transform child in transform) {

					
					RandomResult = Randomize ();
					
					
					// With sync on, the fresh roll drawn above is still taken but not used.
					if (EnableSync==true) {					
						Random_SetCoin (child, StaticRandom);
					} else {
						Random_SetCoin (child, RandomResult);
					}
				} // foreach

			} // if FullRandom

		// If both modes are set, the group pass runs second and overwrites the children it
		// matches.
		if (GroupRandom) {


			// Only children whose name equals GroupName are changed; StaticRandom is redrawn after
			// each group, so synced children match within a group but groups may differ.
			for (int i = 0; i < IGroup.Length; i++) {
					foreach (Transform child in transform) {
						string ChildName = child.name; 

						RandomResult = Randomize ();
						
						
						

						if (ChildName == IGroup[i].GroupName) {
						if (EnableSync==true) {
								Random_SetCoin (child, StaticRandom);
						} else {
								Random_SetCoin (child, RandomResult);
						}

						} // end if the names match
					} // foreach

					StaticRandom = Randomize ();
				} // end if from the loop
			} // enf if GroupRandom

 
		} // end Start



	
	// Update is called once per frame
	void Update () {
	
	}
}
