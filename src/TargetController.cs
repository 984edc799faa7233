/*
 * Repeats a cycle on this object forever: a 30 degree turn to a random side held for LookLR_sec, a
 * turn back, then a front wait of Lookfront_sec. The static Target_lookAt reports the phase: 0
 * during a positive turn, 1 during a negative one, 2 while facing front.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TargetController : MonoBehaviour
{
    private GameObject Mark;
    public GameObject hello;
    public static int Target_lookAt = 0;
    public GameObject player;

    public float Lookfront_sec = 2.0f;
    public float LookLR_sec = 1.0f;

    void Start()
    {
        StartCoroutine(ChangeFacing(Lookfront_sec, LookLR_sec));
    }

    // Update is called once per frame
    void Update()
    {
    }

    IEnumerator ChangeFacing(float frontSec, float sideSec)
    {
        while (true)
        {
            Target_lookAt = UnityEngine.Random.Range(0, 2);
            if (Target_lookAt == 1)
            {
                transform.Rotate(0, -30, 0);
                yield return new WaitForSeconds(sideSec);
                transform.Rotate(0, 30, 0);
            }
            if (Target_lookAt == 0)
            {
                transform.Rotate(0, 30, 0);
                yield return new WaitForSeconds(sideSec);
                transform.Rotate(0, -30, 0);
            }
            // Marked front only once the object has turned back.
            Target_lookAt = 2;
            yield return new WaitForSeconds(frontSec);
        }
    }
}
