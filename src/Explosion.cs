using UnityEngine;
public class Explosion : MonoBehaviour
{
    public void Awake()
    {
        name = "FxExplo" + Time.frameCount;   // Change the name of Explosion effect from FxExploClone to FxExplo4
    }
    public void Main()
    {
    }

    public void Update()
    {
        Destroy(gameObject, 5);   // Destroy the Explosion object after 5 second
    }
}
