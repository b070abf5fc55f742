/*
 * Sweeps a radar: on start it stretches its x scale to the loaded radar range, then spins every
 * frame and tints whatever it hits red.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RotationOfRadar : MonoBehaviour
{
    public GameObject InfoObject;
    PlayerLoadedInfoScript info;

    public float speed = 1.0f;


    void Start ()
    {
        info = InfoObject.GetComponent<PlayerLoadedInfoScript>();
        this.gameObject.transform.localScale = new Vector3(info.radarRange, transform.localScale.y, transform.localScale.z);
    }
	
	void Update ()
    {
        // Turns speed degrees per frame, not scaled by frame time, so sweep rate follows frame
        // rate.
        transform.Rotate(Vector3.forward, -speed);
	}

    void OnCollisionEnter(Collision c)
    {
        c.collider.GetComponent<ColorMe>().MakeMeColorable(Color.red);
    }

    IEnumerator ReturnColor(GameObject g, Color c)
    {
        // Waits 0.7 seconds, then fades g to c over 0.5 seconds.
        yield return new WaitForSeconds(0.7f);
        iTween.ColorTo(g, c, 0.5f);
    }
}
