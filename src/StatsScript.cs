/*
 * Keeps the player's lasting state across scenes: total and per-level score, lives, level index.
 * It draws the HUD, applies the shield and death sequence, and hands score and ship-part events to
 * the level container to check end conditions. SetNewLevelInfoContainer must run before OnGUI,
 * which reads lvlInfo every frame. Death disables collision, control and camera, and then a timed
 * coroutine respawns the player through the SpawnPoint's SpawnScriptSPPrototype, which re-enables
 * all three. Running out of lives destroys the object and reloads the scene.
 */
using System.Collections;
using UnityEngine;

public class StatsScript : MonoBehaviour
{
    private Color defColor;
    private GameObject top;

    public GUISkin coinsSkin;
    public GUISkin livesSkin;
    public GUISkin percentSkin;

    public bool dead;
    private bool invulnerable = false;

    private LevelInfoContainerScript lvlInfo;
    
    [HideInInspector]
    public bool learning;
    [HideInInspector]
    public string playerName;
    [HideInInspector]
    public string planetName;

    private int lives = 3;
    private int currentLevel;

    private float offset = 10;

    private int score = 0;
    [HideInInspector]
    public int scoredInThisLevel;

    public int Score
    {
        get { return score; }
        set { score = value; }
    }
    private float infoGUIWidth;
    private float infoGUIHeight;

    private PlayerPhysicalMoving playerPhysicalMoving;
    private PlayerGoalScript playerGoalScript;

    [HideInInspector]
    public int LevelPercentage = 0;

    private bool collected = false;

    // Use this for initialization
    void Awake()
    {
        // The player object survives scene loads; the spawn and ending scripts deal with the extra
        // copies this creates.
        DontDestroyOnLoad(gameObject);
        playerName = PlayerPrefs.GetString("CurrentPlayer", "unknown");
        // The total score is stored as a float per player name and truncated to int here.
        Score = (int)PlayerPrefs.GetFloat(playerName + "_Score");
        top = transform.FindChild("CyrcloidBody").FindChild("Top").gameObject;
        top.renderer.material.color = GetColor();
        // Renaming to the player name lets SpawnScriptSPPrototype build the same "_CurrentColor"
        // key from the object name.
        gameObject.name = playerName;

    }

    void Start()
    {
        
        audio.volume = GameOptions.volume;
        playerGoalScript = GetComponent<PlayerGoalScript>();

        playerPhysicalMoving = GetComponent<PlayerPhysicalMoving>();
        ScaleGUI();
    }

    private void ScaleGUI()
    {
        // Sizes come from screen width once, in Start. At 1920 px: label width 240, height 60,
        // font 37, using integer division.
        infoGUIWidth = Screen.width / 8;
        infoGUIHeight = Screen.width / 32;

        int fontSize = Screen.width / 51;
        coinsSkin.label.fontSize = fontSize;
        percentSkin.label.fontSize = fontSize;
        livesSkin.label.fontSize = fontSize;
    }

    void OnGUI()
    {
        // Integer percent, truncated: 7 of 20 gives 35.
        LevelPercentage = (int)((float)scoredInThisLevel / lvlInfo.maxLvlScore * 100);
        GUILayout.BeginHorizontal();
        GUILayout.Space(offset);
        GUI.skin = percentSkin;
        GUILayout.Label(currentLevel.ToString(), GUILayout.Width(infoGUIWidth));
        GUI.skin = livesSkin;
        GUILayout.Space(offset);
        GUILayout.Label(lives.ToString(), GUILayout.Width(infoGUIWidth));
        GUI.skin = coinsSkin;
        GUILayout.Space(offset);
        GUILayout.Label(scoredInThisLevel.ToString() + "/" + lvlInfo.maxLvlScore, GUILayout.Width(2 * infoGUIWidth));
        GUI.skin = percentSkin;
        GUILayout.Space(offset);
        GUILayout.Label(LevelPercentage + "%", GUILayout.Width(infoGUIWidth));
        GUILayout.EndHorizontal();
    }

    private Color GetColor()
    {
        string c = PlayerPrefs.GetString(playerName + "_CurrentColor");

        switch (c)
        {
            case "Normal":
                return Color.white;

            case "Red":
                return Color.red;

            case "Blue":
                return new Color(0, 255, 255);

            case "Green":
                return Color.green;

            default:
                return Color.white;
        }
    }

    public void SetNewLevelInfoContainer(LevelInfoContainerScript lvli)
    {
        lvlInfo = lvli;
        currentLevel = lvlInfo.lvlIndex;
        planetName = lvlInfo.planetName;
    }

    public void ShowTask()
    {
        StartCoroutine(Collected());
    }

    private IEnumerator Collected()
    {
        // Raises the flag for three seconds, then clears it.
        collected = true;
        yield return new WaitForSeconds(3);
        collected = false;
    }

    public int GetCurrentLevel()
    {
        return currentLevel;
    }

    public void PickedUpLife()
    {
        lives++;
    }

    public void Died()
    {
        // The shield is used up on the first death after unlocking. Its coroutine sets invulnerable
        // before yielding, so this same death is already blocked.
        if (PlayerPrefs.HasKey(playerName + "_unlockedShield"))
        {
            StartCoroutine(Invulnerable());
        }

        if (invulnerable)
        {
            return;
        }

        // dead stops PlayerPhysicalMoving from moving the controller during the death animation.
        transform.FindChild("PlayerCamera").GetComponent<PlayerCameraScript>().enabled = false;
        dead = true;
        GetComponent<BoxCollider>().enabled = false;
        GetComponent<CharacterController>().enabled = false;
        StartCoroutine(PlayerDied());
    }

    public void Died(bool fire)
    {
       
        // This overload skips the shield check and leaves the camera script enabled.
        dead = true;
        GetComponent<BoxCollider>().enabled = false;
        GetComponent<CharacterController>().enabled = false;
        StartCoroutine(PlayerDied());
    }

    private IEnumerator Invulnerable()
    {
        // Deleting the key makes the shield single-use; the top flashes red for 1.5 s, then gets
        // its old color back.
        PlayerPrefs.DeleteKey(playerName + "_unlockedShield");
        invulnerable = true;
        defColor = top.renderer.material.color;
        top.renderer.material.color = Color.red;
        yield return new WaitForSeconds(1.5f);
        top.renderer.material.color = defColor;
        invulnerable = false;
    }

    private IEnumerator PlayerDied()
    {
        audio.Play();
        transform.FindChild("Torus").animation.Play("PlayerDead");
        if (!learning)
        {
            iTween.ColorTo(transform.FindChild("Directional light").gameObject, new Color(288f / 255f, 19f / 255f, 19f / 255f), 1f);
        }
        // The death sequence takes 2.9 s: a red light fade, then black, before the respawn.
        yield return new WaitForSeconds(1.5f);
        if (!learning)
        {
            iTween.ColorTo(transform.FindChild("Directional light").gameObject, Color.black, 1f);
        }
        yield return new WaitForSeconds(1.4f);
        lives--;
        // Restores the default gravity multiplier so a change from the level doesn't survive
        // death.
        playerPhysicalMoving.changedGravityMultiplier = false;
        playerPhysicalMoving.gravityMultiplier = 2;
        // Respawn puts the player back at the spawn point and turns the colliders and camera back
        // on.
        GameObject.FindGameObjectWithTag("SpawnPoint").GetComponent<SpawnScriptSPPrototype>().Respawn();
        dead = false;
        if (lives <= 0)
        {
            // At zero lives the persistent player is destroyed and the current scene reloaded.
            Destroy(gameObject);
            Application.LoadLevel(Application.loadedLevel);
        }
    }

    public void AddScore(int amount)
    {
        
        // A pickup counts toward both the level tally and the lasting total.
        scoredInThisLevel += amount;
        Score += amount;

        if (playerGoalScript.goalType == GoalType.Score)
        {
            // For a score goal the container decides from the level tally whether the level ends.
            lvlInfo.RequestLevelEnd(scoredInThisLevel);
        }
    }

    public void CollectedShipPart() {
                // Ship parts only matter for a piece goal.
                if (playerGoalScript.goalType == GoalType.Piece)
                {
                    lvlInfo.TryToOpenWayOut(false);
                }
   }

    public int GetCurrentLevelScore()
    {
        return scoredInThisLevel;
    }


}
