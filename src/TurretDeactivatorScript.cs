/*
 * On player contact, stops the linked turret and flattens the button's height to 0.01 over one
 * second.
 */
using UnityEngine;

public class TurretDeactivatorScript : MonoBehaviour
{
    public GameObject Button;
    public GameObject Turret;

	// Use this for initialization
	void Start ()
    {
	
	}

    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            Turret.GetComponent<TurretShootingScript>().Disable();
            iTween.ScaleTo(Button, new Vector3(Button.transform.localScale.x, 0.01f, Button.transform.localScale.z), 1f);
        }
    }
}
