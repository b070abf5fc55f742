/*
 * Caches the Player's PlayerPhysicalMoving component and this object's starting GUI texture at
 * start.
 */
using UnityEngine;
public class MouseLogic:MonoBehaviour {
 
  PlayerPhysicalMoving pMove;
  public Texture secondTexture;
  public int function;
  private Texture firstTexture;
  void  Start() {
    pMove = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerPhysicalMoving>();
    firstTexture = guiTexture.texture;
  }
}
