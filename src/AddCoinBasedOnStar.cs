/*
 * Stores the most recently started instance in a static field and has no other logic.
 */
using UnityEngine;

public class AddCoinBasedOnStar : MonoBehaviour {
	public static AddCoinBasedOnStar instance;
	// Use this for initialization
	void Start () {
		instance = this;
	}
}
