/*
 * Spins the object three degrees about its local z every physics step.
 */
using UnityEngine;

public class RingScript : MonoBehaviour
{
    void FixedUpdate()
    {
        transform.Rotate(Vector3.forward, 3);
    }
}
