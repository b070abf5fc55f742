/*
 * Runs the in-game pause menu from the player's camera. The Pause button toggles the shared
 * GameManagerOptions.paused flag. Pause then freezes or resumes the player's control, battery
 * drain, the Moving-tagged objects and the enemies under the Enemies object. OnGUI draws the menu
 * and a jump-height slider only while paused, and the slider value is applied to the player's
 * movement when the game resumes.
 */
using UnityEngine;
public class PlayerCameraScript: MonoBehaviour {
 
  public GUISkin pauseSkin;
  private Rect pauseMenuRect;
  public bool learning;
  private float heightWidth;
  private float heightHeight;
  private float offset;
  private float smallOffset;
  private StatsScript ss;
  private float RectWidth=512;
  private float sliderWidth;
  private float sliderHeight;
  private float thumbWidth;
  private float thumbHeight;
  private MusicScript music;
  private float buttonHeight=50;
  private float gap = 20;
  /// <summary>
  /// Jump height chosen on the slider; Pause applies it when unpausing.
  /// </summary>
  private float currHeight=1;
  void  Start() {
    audio.volume = GameOptions.volume;
    ss = transform.parent.GetComponent<StatsScript>();
    transform.LookAt(transform.parent.FindChild("CyrcloidBody"));
    var jb = GameObject.Find("JukeBox");
    if(jb) {
      music = jb.GetComponent<MusicScript>();
    }
    ScaleGUI();
  }
  void  ScaleGUI() {
    RectWidth = Screen.width / 2.5f;
    gap = Screen.width / 64;
    buttonHeight = Screen.width / 25;
    pauseSkin.window.fontSize = Screen.width / 39;
    pauseSkin.button.fontSize = Screen.width / 51;
    pauseSkin.label.fontSize = Screen.width / 51;
    heightWidth = Screen.width / 11.5f;
    heightHeight = Screen.width / 10.5f;
    offset = Screen.width / 12;
    smallOffset = Screen.width / 64;
    pauseSkin.verticalSlider.fixedWidth = Screen.width / 106;
    // Integer division: at 1280 wide the slider is 12 pixels thick with a left padding of -18.
    pauseSkin.verticalSlider.padding.left = -Screen.width / 71;
    pauseSkin.verticalSliderThumb.fixedWidth = Screen.width / 25;
    pauseSkin.verticalSliderThumb.fixedHeight = Screen.width / 25;
  }
  void  Update() {
    if(Input.GetButtonDown("Pause")) {
      Pause();
    }
    }
  void  OnGUI() {
    GUI.skin = pauseSkin;
    if(GameManagerOptions.paused) {
      Rect pauseRect = CenterRectangle(RectWidth, RectWidth);
      GUILayout.Window(0, pauseRect, pauseMenuFunc, Texts.Menu(10));
      GUI.Label(new Rect(pauseRect.x + RectWidth + offset, pauseRect.y, heightWidth, heightHeight), "Jump Height: " + currHeight.ToString("0.00"));
      // The slider runs from the stored per-player JumpHeight preference, which defaults to 1, up
      // to 1.
      currHeight = GUI.VerticalSlider(new Rect(pauseRect.x + pauseRect.width + offset + smallOffset + (heightWidth / 2) - (buttonHeight / 2), pauseRect.y + 10 + heightHeight, buttonHeight, pauseRect.height - heightHeight), currHeight, PlayerPrefs.GetFloat(ss.playerName + "_JumpHeight", 1), 1);
    }
    }
  Rect CenterRectangle(float width, float height) {
    // Centers the rectangle: a 512 square on a 1280 by 720 screen sits at x 384, y 104.
    return new Rect() {width = width, height = height, x = (Screen.width / 2) - (width / 2), y = (Screen.height - height) / 2
};
  }
  Rect CenterRectangle(Rect someRect) {
    someRect.x = (Screen.width - someRect.width) / 2;
    someRect.y = (Screen.height - someRect.height) / 2;
    return someRect;
  }
  void  Pause() {
    // The flag is flipped first so every component below receives the new state.
    GameManagerOptions.paused =  !GameManagerOptions.paused;
    if(!GameManagerOptions.paused) {
      // Height is applied only on resume, after the player has finished with the slider.
      transform.parent.GetComponent<PlayerPhysicalMoving>().SetHeight(currHeight);
    }
    var movings = GameObject.FindGameObjectsWithTag("Moving");
    transform.parent.FindChild("Constraint").gameObject.GetComponent<DiscControlScript>().StopOrStartBatteryConsuming(GameManagerOptions.paused);
    transform.parent.GetComponent<PlayerControl>().enabled = !GameManagerOptions.paused;
    var enemies = GameObject.Find("Enemies");
    // Requires a scene object named Enemies, and each Moving-tagged object must carry a
    // MovingPauserScript.
    EnemyMovingScript[] enemyMovingScripts = enemies.transform.GetComponentsInChildren<EnemyMovingScript>();
    EvilCyrcloidMovingScript[] cyrcloidMovingScripts = enemies.transform.GetComponentsInChildren<EvilCyrcloidMovingScript>();
    foreach(var v in movings) {
      v.GetComponent<MovingPauserScript>().Pause(GameManagerOptions.paused);
    }
    foreach(var e in enemyMovingScripts) {
      e.StopMeOrStartMe(GameManagerOptions.paused);
    }
    foreach(var e in cyrcloidMovingScripts) {
      e.StopMeOrStartMe(GameManagerOptions.paused);
    }
    }
  void  pauseMenuFunc(int windowID) {
    GUILayout.Space(2 * gap);
    GUILayout.BeginHorizontal();
    if(GUILayout.Button("PREVIOUS TRACK", GUILayout.Height(buttonHeight))) {
      audio.Play();
      // Music is null when the scene has no JukeBox, and the button then only clicks.
      if(music) {
        music.SwitchTrack(false);
      }
    }
    if(GUILayout.Button("NEXT TRACK", GUILayout.Height(buttonHeight))) {
      audio.Play();
      if(music) {
        music.SwitchTrack(true);
      }
    }
    GUILayout.EndHorizontal();
    GUILayout.Space(gap);
    if(GUILayout.Button(Texts.Menu(11), GUILayout.Height(buttonHeight))) {
      audio.Play();
      if(!learning) {
        // Outside learning mode, quitting to the menu takes this level's score back off the total.
        ss.Score -= ss.GetCurrentLevelScore();
      }
      // Pause is called again to unpause and restore the frozen objects before the player object
      // is destroyed and the scene changes.
      Pause();
      Destroy(transform.parent.gameObject);
      Application.LoadLevel("Menu");
    }
    GUILayout.Space(gap);
    // In learning mode this button is not drawn.
    if(!learning&&GUILayout.Button(Texts.Menu(12), GUILayout.Height(buttonHeight))) {
      audio.Play();
      Pause();
      Destroy(transform.parent.gameObject);
      Application.LoadLevel("LevelSelect");
    }
    GUILayout.Space(gap);
    if(GUILayout.Button(Texts.Menu(18), GUILayout.Height(buttonHeight))) {
      audio.Play();
      // Reports a death through StatsScript, then unpauses.
      ss.Died();
      Pause();
    }
    GUILayout.Space(gap);
    if(GUILayout.Button(Texts.Menu(13), GUILayout.Height(buttonHeight))) {
      audio.Play();
      Pause();
    }
    
  }  
}
