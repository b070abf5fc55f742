/*
 * Pushes the object along its local up axis each physics step and flips it 180 degrees every eight
 * seconds.
 */
using UnityEngine;

public class MenuFlyingShip : MonoBehaviour
{
	public bool left;

	float speed = 0.08f;
	
	void Start() 
	{
		InvokeRepeating("ChangeDirection", 8, 8);
	}

	void FixedUpdate() 
	{
		transform.Translate(Vector3.up * speed);
	}
	
	void ChangeDirection()
	{
		iTween.RotateAdd(gameObject, new Vector3(0, 0, 180), 2);
	}
}
