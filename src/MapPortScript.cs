using UnityEngine;

using System.Collections;
/// <summary>
/// Flies the player miniature to this port, then jumps it to targetPort.
/// </summary>
public class MapPortScript:MonoBehaviour {
 
  public PlayerLoadedInfoScript info;
  public GameObject  targetPort;
  public  GameObject PlayerLoadedInfo;
  public  GameObject PlayerMiniature;
  private float timeToFlight=3;
  void  Start() {
    if(PlayerLoadedInfo) {
      info = PlayerLoadedInfo.GetComponent<PlayerLoadedInfoScript>();
    }
    }
  public void  TeleportMe() {
    // Only ports within radarRange of the ship respond; after a jump the current planet may be
    // hidden. lockMoving blocks a second flight until the jump is done.
    if(Vector3.Distance(transform.position, PlayerMiniature.transform.position) < info.radarRange) {
      if(!info.lockMoving) {
        info.lockMoving = true;
        StartCoroutine(FlightThere());
      }
      else {
         Debug.Log(Texts.Menu(25));
      }
    }
    else {
     Debug.Log(Texts.Menu(24));
    }
    }
  IEnumerator  FlightThere() {
    iTween.MoveTo(PlayerMiniature, new Vector3(transform.position.x, transform.position.y, PlayerMiniature.transform.position.z), timeToFlight);
    // Waits half a second past the tween so the move has finished before the jump. The z value is
    // always kept.
    yield return new WaitForSeconds(timeToFlight + 0.5f);
    Teleport();
    info.lockMoving = false;
  }
  void  Teleport() {
    PlayerMiniature.transform.position = new Vector3(targetPort.transform.position.x, targetPort.transform.position.y, PlayerMiniature.transform.position.z);
  }
}
