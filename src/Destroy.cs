using UnityEngine;

public class Destroy : MonoBehaviour
{
    #region Public Variables

    // Amount of delay before objects get destroyed
    public float _fDelay;

    #endregion

    #region Monobehaviour Callbacks

    /// <summary>
    /// Use this for initialization
    /// </summary>
    private void Start()
    {
        // Destroy this gameobject after number of time
        Destroy(gameObject, _fDelay);
    }

    #endregion
}
