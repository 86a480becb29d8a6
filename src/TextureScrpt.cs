/*
 * Loops a float-and-fade effect on a GUITexture. Each frame the texture rises and loses alpha
 * until it reaches height 0.5; it then waits 0.15 seconds, snaps back to its starting position at
 * full opacity and repeats.
 */
using UnityEngine;
using System.Collections;

public class TextureScrpt : MonoBehaviour
{
    public GUITexture tex;
    public static TextureScrpt instance = null;
    Transform target;
    Rect rect;
    Vector3 initialPos;
    Color tempcolortexture;
    float mfmaxheight = 0.5f;
    bool isstop = true;
    /// <summary>
    /// Rising at 0.15 per second from y 0.2 takes 2 seconds to reach 0.5, and alpha falls by 0.78
    /// to 0.22 over that time.
    /// </summary>
    float mfriseSpeed = 0.15f;
    float mffadeSpeed = 0.39f;

    void Start()
    {
        instance = this;
        initialPos = tex.transform.position;
        Color tmp = tex.color;
        tmp.a = 1f;
        tex.color = tmp;
    }

    void Update()
    {
        if (isstop)
        {
            Vector3 tmp = tex.transform.position;
            tmp.y += mfriseSpeed * Time.deltaTime;
            tex.transform.position = tmp;
            tempcolortexture = tex.color;
            tempcolortexture.a -= mffadeSpeed * Time.deltaTime;
            tex.color = tempcolortexture;

            if (tex.transform.position.y >= mfmaxheight)
            {
                Vector3 posmax = tex.transform.position;
                posmax.y = mfmaxheight;
                tex.transform.position = posmax;
                // Clearing isstop halts the per-frame movement until Waitpos sets it again.
                StartCoroutine(Waitpos());
                isstop = false;
            }
        }
    }
    IEnumerator Waitpos()
    {
        yield return new WaitForSeconds(0.15f);
        isstop = true;
        tex.transform.position = initialPos;
        tempcolortexture.a = 1f;
        tex.color = tempcolortexture;
    }
}
