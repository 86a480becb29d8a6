using UnityEngine;
using UnityEngine.UI;
public class ShowLevelNumber : MonoBehaviour
{
    public Text levelnumber;
    public static ShowLevelNumber instance;

    // Start is called before the first frame update
    void Start()
    {
        instance = this;
        levelnumber.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
