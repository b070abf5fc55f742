/*
 * Carries the player on this platform: a Player entering the trigger becomes a child, and leaving
 * or another collider entering detaches all children.
 */
using UnityEngine;
public class MovingPlatformParenterScript:MonoBehaviour {
  private bool parented;
  void  OnTriggerEnter(Collider c) {
    if(c.tag == "Player") {
      parented = true;
      c.transform.parent = transform;
    }
    if(c.tag != "Player") {
      parented = false;
      transform.DetachChildren();
    }
    }
  void  OnTriggerExit(Collider c) {
    if(c.tag == "Player") {
      parented = false;
      transform.DetachChildren();
    }
    }
}
