/*
 * Fires repeatedly from Start, after shootingDelay and then every shootingSpeed seconds, so that
 * value is an interval. Each shot kicks the turret upward and spawns a bullet. ResetPosition
 * restores the local position captured in Awake, and Disable stops firing for good.
 */
using UnityEngine;

public class TurretShootingScript : MonoBehaviour
{
	public float shootingDelay;
	private float shootingForce = 100;
	public float shootingSpeed = 1;
	public GameObject BulletPrefab;
	public Transform InstantiatePosition;
	
	private Vector3 originPos;

	// Use this for initialization
	void Awake ()
    {
		originPos = transform.localPosition;
	}

	void Start ()
    {
        audio.volume = GameOptions.volume;
		InvokeRepeating("Shoot", shootingDelay, shootingSpeed);
	}

	public void ResetPosition ()
    {
		transform.localPosition = originPos;
	}
	
	private void Shoot ()
    {
        if (active)
        {
            audio.Play();
        }
		// An upward push of 100 on the turret's own rigidbody acts as recoil.
		rigidbody.AddForce(Vector3.up * shootingForce);
        Instantiate(BulletPrefab, InstantiatePosition.position, Quaternion.identity);
	}

    public void Disable()
    {
        CancelInvoke("Shoot");
    }	

}
