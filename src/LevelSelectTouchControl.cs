/*
 * Drives the level-select map. Each frame it reads the pointer (the first touch on Android, the
 * mouse elsewhere) and checks the info button drawn in OnGUI; if the pointer is not on the button,
 * it raycasts into the scene to pick planets or map ports. Holding the info button widens the
 * orthographic camera toward the radar's scale and enables the PlanetActivator objects. A planet
 * pick hands off to PlanetPartOfStory, which pauses picking through ReactOnPlanets and reports
 * buttons through ClickedOnPlanetBorderControl.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// Buttons a story window can report back; ClickedOnPlanetBorderControl handles only Ok, Shop and
/// Play.
/// </summary>
public enum TypeOfButton
{
 
  Info, Ok,Shop,Play,
}
public class LevelSelectTouchControl:MonoBehaviour {
 
  public GUISkin planetSkin;
  public AudioClip err;
  private float maxViewDistance;
  private bool android;
  private Camera c;
  public Texture infoNormal;
  public Texture infoTouched;
  private bool  stretched;
  private  Transform radar;
  private string  message=string.Empty;
  private float radarDistance;
  private float addingSizeSpeed;
  private bool toldThemAbout;
  private bool pressedInfo;
  private GameObject[] planets;
  private bool first=true;
  private PlanetScript justTouchedHere;
  private PlanetPartOfStory justTouchedHereStory;
  [HideInInspector]
  public  GameObject planetTouched;
  private Rect  infoRect=new Rect();
  private float infoLabelHeight=40;
  private float buttonSize=50;
  private float offset=10;
  private bool reactOnPlanets = true;
  private bool reactingOnInfo;
  private float size=5;
  void  Start() {
    radar = GameObject.FindGameObjectWithTag("PlayerMiniature").transform.FindChild("Radar");
    size = radar.localScale.x;
    maxViewDistance = size;
    // Size changes by this amount per step, so with a fixedDeltaTime of 0.02 going from size 6 to
    // 4 takes 100 frames.
    addingSizeSpeed = Time.fixedDeltaTime;
    c = GetComponent<Camera>();
    ScaleGUI();
    PlaceButtons();
    if(Application.platform==RuntimePlatform.WindowsEditor ||Application.platform==RuntimePlatform.WindowsPlayer||Application.platform==RuntimePlatform.WindowsWebPlayer){
      android = false;
    }
   else {
    android=true;
    }
    }
  void  ScaleGUI() {
    // These are integer divisions: at 1280 pixels wide the font is 20, buttons are 128 and the
    // message row is 40.
    planetSkin.label.fontSize = Screen.width / 61;
    buttonSize = Screen.width / 10;
    infoLabelHeight = Screen.width / 32;
  }
  void  PlaceButtons() {
    // The info button sits in the top-right corner in GUI coordinates, offset pixels in from both
    // edges.
    infoRect = new Rect(Screen.width - buttonSize - offset, offset, buttonSize, buttonSize);
  }
  void  OnGUI() {
    GUI.skin = planetSkin;
    if(message!=string.Empty) {
      // The message row sits two rows plus gaps above the bottom; at 720 high with a 40-pixel row
      // and an offset of 10, its top is at 620.
      GUI.Label(new Rect(offset, Screen.height - (2 * (infoLabelHeight + offset)), Screen.width - 2 * offset, infoLabelHeight), message);
    }
    if(pressedInfo) {
      GUI.DrawTexture(infoRect, infoTouched);
    }
    else {
      GUI.DrawTexture(infoRect, infoNormal);
    }
  }
  void  Update() {
    if(Input.GetKeyDown(KeyCode.Escape)) {
      Application.LoadLevel("Menu");
    }
    ControlCamera();
    if(reactOnPlanets) {
      if(android){
        ApplyTouchControl();
      }else{
        ApplyWindowsControl();
      }
    }
    }
  void  ControlCamera() {
    // Follows changes in radar scale: a radar scale of 6 gives a rest size of 4 and a maximum of
    // 6.
    if(radarDistance != radar.localScale.x / 1.5f) {
      radarDistance = radar.localScale.x / 1.5f;
      maxViewDistance = radar.localScale.x;
    }
    c.orthographicSize = size;
    if(size > radarDistance) {
      if(reactingOnInfo) {
        // While the info button is active the size grows unless it is within 0.05 of the rest size
        // or at the maximum; otherwise it shrinks until it is no longer above radarDistance.
        if(size - radarDistance > 0.05f || size - radarDistance < -0.05f) {
          if(size < maxViewDistance) {
            size += addingSizeSpeed;
          }
        }
      }
      else {
        size -= addingSizeSpeed;
      }
    }
    }
  void  ReactOnInfo() {
    reactingOnInfo = true;
    if(size < maxViewDistance) {
      size += addingSizeSpeed;
    }
    // Activators are enabled once per press; toldThemAbout stays true until the pointer leaves the
    // button or the touch ends.
    if(!toldThemAbout) {
      TellThemAbout(true);
      toldThemAbout = true;
    }
    }
  void  ApplyTouchControl() {
    if(Input.touches.Length > 0) {
      Touch touch = Input.GetTouch(0);
      Vector2 touchPosition = new Vector2(touch.position.x, touch.position.y);
      // A touch on the info button never reaches the raycast, so planets under the button cannot
      // be picked.
      if(ControlGUIAction(touchPosition)) {
        ReactOnInfo();
      }
      else {
        if(toldThemAbout) {
          TellThemAbout(false);
        }
        RayCastControls(touchPosition);
      }
    }
    else if(toldThemAbout) {
      TellThemAbout(false);
    }
    }
  void  ApplyWindowsControl() {
    var position = Input.mousePosition;
    if(ControlGUIAction(position)) {
      ReactOnInfo();
    }
    else {
      if(toldThemAbout) {
        TellThemAbout(false);
      }
      RayCastControls(position);
    }
    }
  void  RayCastControls(Vector2 pos) {
    var ray = camera.ScreenPointToRay(new Vector3(pos.x, pos.y, 0));
    RaycastHit hit = new RaycastHit();
    if(Physics.Raycast(ray, out hit, Mathf.Infinity)) {
      if(hit.collider.tag=="Planet") {
        justTouchedHere = hit.collider.GetComponent<PlanetScript>();
        justTouchedHereStory = hit.collider.GetComponent<PlanetPartOfStory>();
        // Planets with levelIndex above 21 open the end window instead of a story; on Android any
        // touch does this, elsewhere only while the left button is held.
        if(justTouchedHere.levelIndex>21&&android) {
          justTouchedHereStory.ShowEnd();
        }
        if(!android) {
          if(Input.GetMouseButton(0)){
            if(justTouchedHere.levelIndex>21){
              justTouchedHereStory.ShowEnd();
            }
            else {
              // CheckDistance decides between opening the story window and showing Menu text 24
              // for two seconds with the error sound.
              if(justTouchedHere.CheckDistance()) {
                justTouchedHereStory.ShowStory(this);
              }
              else {
                message=Texts.Menu(24);
                StartCoroutine(DeleteMessage());
                transform.parent.audio.PlayOneShot(err);
              }
            }
          }
        }
        if(android&&justTouchedHere.levelIndex<=21) {
          if(justTouchedHere.CheckDistance()) {
            justTouchedHereStory.ShowStory(this);
            message = Texts.Menu(25);
            Debug.Log("played");
            transform.parent.audio.PlayOneShot(err);
          }
          else {
            message=Texts.Menu(24);
            StartCoroutine(DeleteMessage());
            Debug.Log("played");
            transform.parent.audio.PlayOneShot(err);
          }
        }
      }
      if(hit.collider.tag=="MapPort") {
        hit.collider.SendMessage("TeleportMe");
      }
    }
    }
  IEnumerator  DeleteMessage() {
    yield return new WaitForSeconds(2.0f);
    message=string.Empty;
  }
  void  TellThemAbout(bool tell) {
    // reactingOnInfo is cleared for both values; ReactOnInfo sets it again on each frame the
    // button is held.
    reactingOnInfo = false;
    toldThemAbout = tell;
    if(first) {
      planets = GameObject.FindGameObjectsWithTag("PlanetActivator");
    }
    foreach(GameObject g in planets) {
      if(tell) {
        g.SendMessage("EnableAll");
      }
      else {
        g.SendMessage("DisableAll");
      }
    }
  }
  bool  ControlGUIAction(Vector2 pos) {
    if(android) {
      // GUI rectangles count y from the top and input positions count from the bottom, so y is
      // flipped first; pressedInfo then picks the texture OnGUI draws.
      pos = new Vector2(pos.x, Screen.height - pos.y);
    }
    else {
      pos = new Vector2(pos.x, Screen.height - pos.y);
    }
    if(infoRect.Contains(pos)) {
      pressedInfo = true;
      return true;
    }
    else {
      pressedInfo = false;
      return false;
    }
    }
  /// <summary>
  /// Called by story window buttons. It acts on the planet from the latest planet raycast, so a
  /// raycast must have hit a planet before this runs.
  /// </summary>
  public void  ClickedOnPlanetBorderControl(TypeOfButton buttonType) {
    switch(buttonType) {
      case TypeOfButton.Ok:
        justTouchedHere.JustMoveTo();
        break;
      case TypeOfButton.Shop:
      Application.LoadLevel("Shop");
        break;
      case TypeOfButton.Play:
        justTouchedHere.MoveTo();
        break;
    }
    }
  public void ReactOnPlanets(bool react){
    reactOnPlanets = react;
  }
  public void SetMessage(string mess){
    StartCoroutine(DeleteMessage());
    message = mess;
  }
}
