/*
 * Inspector data for one level: prefab, obstacle object, obstacle speed and movement type.
 */
using UnityEngine;

public class LevelEditor : MonoBehaviour {

	public GameObject _levelPref;
	public GameObject _obstacles;
	public float	_obstclSpeed;
	public eMoveType ObsMove;
	
}
