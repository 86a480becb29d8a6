/*
 * Swaps this object's mesh material to the first or second entry of _mat1, which needs at least
 * two entries.
 */
using UnityEngine;

public class ChangeBgScript : MonoBehaviour {

	public Material[] _mat1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	public  void ChangeBgClicked()
	{
		GetComponent<MeshRenderer>().material = _mat1[0];
	}


	public  void ChangeBgClicked1()
	{
		GetComponent<MeshRenderer>().material = _mat1[1];
	}






}
