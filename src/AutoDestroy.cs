using UnityEngine;
using System.Collections;


public class AutoDestroy : MonoBehaviour 
{
    // Use this for initialization
    void Start () 
    {
        StartCoroutine(detroyThis());
    }
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    IEnumerator detroyThis()
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(this.gameObject);

    }
}
