/*
 * Adds up each frame's elapsed time, giving the seconds since this component began updating.
 */
using UnityEngine;

public class Test : MonoBehaviour {
    public float secondSinceStart;
	void Update () {
        secondSinceStart += Time.deltaTime;
	}
}
