/*
 * Draws a planet's story window and an end window with immediate-mode GUI. LevelSelectTouchControl
 * opens them through ShowStory or ShowEnd, and ShowStory also stops its planet picking. The story
 * window's buttons either restore picking or report Ok, Shop or Play back to that caller. Whether
 * the planet is done comes from PlayerLoadedInfoScript and decides which buttons appear and how
 * the planet is colored.
 */
using UnityEngine;
public class PlanetPartOfStory:MonoBehaviour {
 
  private LevelSelectTouchControl caller;
  public  int storyPartIndex;
  public  GUISkin storyHeadlineSkin;
  public GUISkin storySkin;
  public  GUISkin storyTextSkin;
  private bool showStory;
  private  bool showEnd;
  private  float offset = 20;
  private  float buttonWidth=120;
  private float buttonHeight=50;
  private int[] objData = new int[2];
  private bool knowIfDone; 
  private Rect windowRect;
  private PlanetScript planetScript;
  private Vector2 scrollPosition=new Vector2();
  private bool done;
  private Vector2 currSize;
  private PlayerLoadedInfoScript info;
  void  Start() {
    audio.volume = GameOptions.volume;
    info = GameObject.Find("PlayerLoadedInfo").GetComponent<PlayerLoadedInfoScript>();
    ScaleGUI();
    // RecountGUI assigns planetScript, so it must run before storyPartIndex is read from it.
    RecountGUI();
    currSize = new Vector2(Screen.width, Screen.height);
    // Replaces any Inspector value of storyPartIndex with the planet's level index.
    storyPartIndex = planetScript.levelIndex;
  }
  void  ScaleGUI() {
    offset = Screen.width / 64;
    buttonHeight = Screen.width / 25.6f;
    storyHeadlineSkin.label.fontSize = Screen.width / 51;
    storySkin.label.fontSize = Screen.width / 51;
    storyTextSkin.label.fontSize = Screen.width / 64;
    storyTextSkin.label.padding.left =   Screen.width / 14;
    storySkin.label.padding.left =  Screen.width / 28;
    storySkin.label.padding.top =  Screen.width / 91;
    storyTextSkin.button.fontSize = Screen.width / 51;
  }
  void  RecountGUI() {
    windowRect = new Rect(offset, offset / 2, Screen.width - 2 * offset, Screen.height - offset);
    planetScript = GetComponent<PlanetScript>();
    buttonWidth = windowRect.width - 2 * offset;
    // Splits the inner width across the buttons: at 1280 wide offset is 20, so 1240 minus 40
    // leaves 1200, which over four buttons is 300, less a 20 gap each gives 280.
    buttonWidth /= CountTheNumberOfButtons();
    buttonWidth -= offset;
  }
  float  CountTheNumberOfButtons() {
    // Starts from the two buttons that are always drawn, the closing one and Play; a done planet
    // adds one, and a done shop planet adds another.
    float i = 2;
    bool done = info.GetIfPlanetIsDone(planetScript.planetName);
    if(planetScript.shop&&done) {
      i++;
    }
    if(done) {
      i++;
    }
    return i;
  }
  void  OnGUI() {
    // Done state is read once, on the first GUI pass, and it also colors the planet; later changes
    // are not picked up.
    if(!knowIfDone) {
      done = info.GetIfPlanetIsDone(planetScript.planetName);
      knowIfDone = true;
      GetComponent<ColorMe>().SetColor(done, planetScript.shop);
    }
    // A changed screen size rescales fonts and rebuilds the layout.
    if(Screen.height != currSize.y || Screen.width != currSize.x) {
      ScaleGUI();
      RecountGUI();
    }
    currSize.x = Screen.width;
    currSize.y = Screen.height;
    GUI.skin = storyHeadlineSkin;
    if(showStory) {
      GUI.Window(0, windowRect, storyWindowFunc, string.Empty);
    }
    if(showEnd) {
      GUI.Window(1, windowRect, endWindowFunc, string.Empty);
    }
    }
  public void  ShowEnd() {
    showEnd = true;
  }
  void  endWindowFunc(int windowID) {
    GUILayout.Label(Texts.Menu(23), GUILayout.Height(buttonHeight));
    if(GUILayout.Button("OK", GUILayout.Height(buttonHeight))) {
      audio.Play();
      showEnd = false;
    }
  }
  void  storyWindowFunc(int windowID) {
    GUILayout.BeginHorizontal();
    GUILayout.Label(planetScript.planetName, GUILayout.Width(windowRect.width / 5 * 4), GUILayout.Height(buttonHeight));
    GUILayout.Space(offset / 2);
    GUILayout.Label(storyPartIndex.ToString(), GUILayout.Height(buttonHeight));
    GUILayout.EndHorizontal();
    GUI.skin = storySkin;
    scrollPosition = GUILayout.BeginScrollView(scrollPosition);
    GUILayout.Label(Texts.Menu(20), GUILayout.Height(buttonHeight));
    GUI.skin = storyTextSkin;
    // Goal texts are indexed one lower than story texts for the same storyPartIndex.
    GUILayout.Label(Texts.Goal(storyPartIndex - 1), GUILayout.Height(buttonHeight));
    GUILayout.Space(offset);
    GUI.skin = storySkin;
    GUILayout.Label(Texts.Menu(19), GUILayout.Height(buttonHeight));
    GUI.skin = storyTextSkin;
    GUILayout.Label(Texts.Story(storyPartIndex));
    GUILayout.EndScrollView();
    GUILayout.Label(string.Empty, GUILayout.Height(buttonHeight));
    GUI.skin = storyTextSkin;
    GUILayout.Space(30);
    // The button row is pinned to the window bottom, outside the scroll view, so it stays visible
    // however long the story is.
    GUILayout.BeginArea(new Rect(offset, windowRect.height - buttonHeight - offset, windowRect.width - 2 * offset, buttonHeight));
    GUILayout.BeginHorizontal();
    if(GUILayout.Button(Texts.Menu(3), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHeight))) {
      audio.Play();
      showStory = false;
      caller.ReactOnPlanets(true);
    }
    if(planetScript.shop&&done) {
      GUILayout.Space(offset);
      if(GUILayout.Button(Texts.Menu(15), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHeight))) {
        audio.Play();
        caller.ClickedOnPlanetBorderControl(TypeOfButton.Shop);
      }
    }
    GUILayout.Space(offset);
    // The done check comes first, so the Ok button is drawn only for finished planets.
    if(done&&GUILayout.Button(Texts.Menu(21), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHeight))) {
      audio.Play();
      caller.ClickedOnPlanetBorderControl(TypeOfButton.Ok);
      showStory = false;
      caller.ReactOnPlanets(true);
    }
    GUILayout.Space(offset);
    if(GUILayout.Button(Texts.Menu(22), GUILayout.Width(buttonWidth), GUILayout.Height(buttonHeight))) {
      audio.Play();
      caller.ClickedOnPlanetBorderControl(TypeOfButton.Play);
      showStory = false;
      caller.ReactOnPlanets(true);
    }
    GUILayout.EndHorizontal();
    GUILayout.EndArea();
  }
  public void  ShowStory(LevelSelectTouchControl cal) {
    // The first caller is kept; later calls still pause the controller passed in, but buttons
    // report to the stored one.
    if(!caller) {
      caller = cal;
    }
    cal.ReactOnPlanets(false);
    showStory = true;
  }
}
