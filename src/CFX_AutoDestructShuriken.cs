/*
 * Polls the particle system every half second and destroys the object once it and its child
 * systems are no longer alive; with OnlyDeactivate set it deactivates the object instead.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour {
	public bool OnlyDeactivate;
	
	void OnEnable () {
		StartCoroutine("CheckIfAlive");
	}
	
	IEnumerator CheckIfAlive () {
		while (true) {
			yield return new WaitForSeconds(0.5f);
			if (!GetComponent<ParticleSystem>().IsAlive(true)) {
				if (OnlyDeactivate) {
					gameObject.SetActive(false);
				} else {
					GameObject.Destroy(gameObject);
				}
				break;
			}
		}
	}
}
