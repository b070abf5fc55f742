/*
 * Enables or disables the moving script that matches this object's name, switching it off while
 * paused.
 */
using UnityEngine;
public class MovingPauserScript:MonoBehaviour {
 
  public void  Pause(bool p) {
    if(gameObject.name=="KillingCircle") {
      GetComponent<KillingCircleScript>().enabled = !p;
    }
    if(name=="MBrick") {
      GetComponent<BrickMovingScript>().enabled = !p;
    }
    }
}
