/*
 * Shows a score text and slides this object toward a target while
 * GameManager.instance._GlasDestroyed is true. Update schedules Delay on every such frame. The
 * first Delay to fire, one second later, cancels the pending ones, clears the flag and hides the
 * text.
 */
using UnityEngine;

public class MoveAddScore : MonoBehaviour {

    public GameObject MoveScoreTxt;
    public Transform target;
    public float speed;

    // Use this for initialization
    void Start () {
        GameManager.instance._GlasDestroyed = false;
    }
	
	// Update is called once per frame
	void Update () {
        if (GameManager.instance._GlasDestroyed)
        {
            Debug.Log("inside the condition");
            MoveScoreTxt.SetActive(true);
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, target.position, step);
            Invoke("Delay",1.0f);
        }
	}

    void Delay()
    {
        CancelInvoke("Delay");
        GameManager.instance._GlasDestroyed = false;
        MoveScoreTxt.SetActive(false);
    }
}
