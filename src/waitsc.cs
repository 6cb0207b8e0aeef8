/*
 * Start runs a coroutine that, while the Unit object's ani_play is true, waits two seconds, clears
 * the flag and logs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class waitsc : MonoBehaviour {

    // Use this for initialization
    void Start () {
        StartCoroutine(timewait());
	}
    IEnumerator timewait()
    {
        while (GameObject.Find("Unit").GetComponent<Unit>().ani_play)
        {
            yield return new WaitForSeconds(2);
            GameObject.Find("Unit").GetComponent<Unit>().ani_play = false;
            Debug.Log("waitttttt");
        }
    }
}
