using UnityEngine;
public class Explosion3 : MonoBehaviour 
{
    private string FxName;
    public void Awake() 
    {
        name    = "FxExplo"+Time.frameCount;   // Change the name of Explosion effect from FxExploClone to FxExplo4
        FxName  = name; 
    }
    public void Main()
    {
    }

    public void Update() 
    {
        GameObject.Find(FxName+"/ExploLight").GetComponent<Light>().range -= 6.5f*Time.deltaTime;  // remove Explosion effect around the objects .
        Destroy(gameObject,5);   // Destroy the Explosion object after 5 second
    }
}
