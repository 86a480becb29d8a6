using UnityEngine;
using System.Collections;

public class AutodestructionParticle : MonoBehaviour 
{
    // Use this for initialization
    void Start ()
    {
        StartCoroutine(autoDestruct());
	
	}



    IEnumerator autoDestruct()
    {
        yield return new WaitForSeconds(1.5f);
        if(this.gameObject != null)
            Destroy(this.gameObject);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
