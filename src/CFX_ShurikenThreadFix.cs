/*
 * Holds back emission on all child particle systems for one frame, then re-enables and plays them
 * together.
 */
using System.Collections;
using UnityEngine;

public class CFX_ShurikenThreadFix : MonoBehaviour {
	private ParticleSystem[] systems;
	
	void Awake () {
		systems = GetComponentsInChildren<ParticleSystem>();
		foreach (ParticleSystem ps in systems) {
			ps.enableEmission = false;
		}
		StartCoroutine("WaitFrame");
	}
	
	IEnumerator WaitFrame () {
		// Yielding null resumes on the next frame.
		yield return null;
		
		foreach (ParticleSystem ps in systems) {
			ps.enableEmission = true;
			ps.Play();
		}
	}
}
