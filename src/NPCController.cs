/*
 * From Start, snaps the object to face -90 or 90 degrees around Y, picked at random once each
 * second, forever.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NPCController : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(ChangeFacing(1.0f));
    }

    void Update()
    {

    }

    IEnumerator ChangeFacing(float sec)
    {
        while (true)
        {
            // Integer Range excludes its upper bound, so ran is 0 or 1, an even chance for each
            // side.
            int ran = UnityEngine.Random.Range(0, 2);
            if (ran == 0)
            {
                transform.localEulerAngles = new Vector3(0, -90, 0);
            }
            else
            {
                transform.localEulerAngles = new Vector3(0, 90, 0);
            }
            yield return new WaitForSeconds(sec);
        }
    }
}
