/*
 * Sets this TextMesh's text to the parent object's name at start.
 */
using UnityEngine;
public class PlanetNameLabelScript:MonoBehaviour {
 
  void  Start() {
    var label = GetComponent<TextMesh>();
    label.text = transform.parent.name;
  }
}
