/*
 * Turns this object around its Y axis in an endless cycle started from Start. Each pass it turns
 * RotationAngle to a random side, holds for LookLR_sec, turns back, then faces front for
 * Lookfront_sec. The static Enemy_lookAt shares the phase with other classes: 0 or 1 during a side
 * look, 2 while facing front.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyController : MonoBehaviour
{

    private GameObject Mark;
    public GameObject hello;
    public static int Enemy_lookAt = 0;

    public GameObject player;

    public float Lookfront_sec = 2.0f;
    public float LookLR_sec = 1.0f;
    public float RotationAngle = 30.0f;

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
            // Integer Range excludes its upper bound, so this is 0 or 1.
            Enemy_lookAt = UnityEngine.Random.Range(0, 2);
            if (Enemy_lookAt == 1)
            {
                transform.Rotate(0, -RotationAngle, 0);
                yield return new WaitForSeconds(sideSec);
                transform.Rotate(0, RotationAngle, 0);
            }
            if (Enemy_lookAt == 0)
            {
                transform.Rotate(0, RotationAngle, 0);
                yield return new WaitForSeconds(sideSec);
                transform.Rotate(0, -RotationAngle, 0);
            }
            // Set to 2 only after the turn back, so readers never see front while the object is
            // still turned.
            Enemy_lookAt = 2;
            yield return new WaitForSeconds(frontSec);
        }
    }
}
