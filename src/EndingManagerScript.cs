/*
 * Runs the end-of-game screen: it takes the final score from the player object, lets the player
 * type a name, and puts the score into a five-entry high-score table kept in PlayerPrefs. OnGUI is
 * the driver. Before submission it draws the score, a name field and a submit button. The submit
 * click loads the table, inserts the score, writes the table back and slides the camera and light
 * sideways. After that the sent flag switches the screen to the table view and an OK button that
 * returns to scene 0.
 */
using UnityEngine;

[ExecuteInEditMode]
public class EndingManagerScript : MonoBehaviour
{
    public GameObject cam;
    public GameObject spotLight;
    private bool sent;
    private string text;
    private int score = 50;
    /// <summary>
    /// Index 0 is the best rank. Entry i is stored under the PlayerPrefs keys "HighScore_Name"+i
    /// and "HighScore_Score"+i.
    /// </summary>
    private float[] highscores = new float[5];
    private string[] names = new string[]{"","","","",""};
    public GUISkin endingSkin;
    /// <summary>
    /// The y multipliers divide the screen height, so a value of 4 puts an element's top edge a
    /// quarter of the way down.
    /// </summary>
    public float yScreenMultiplier;
    public float width;
    public float height;
    public float scoreWidth;
    public float yScreenMultiplierScore;
    public float yScreenMultiplierButton;

    void Start()
    {
        text = Texts.Menu(1);
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        score = player.GetComponent<StatsScript>().Score;
        // StatsScript keeps the player alive across scene loads, so the ending scene destroys it
        // once its score has been read.
        Destroy(player);
    }

    void OnGUI()
    {
        GUI.skin = endingSkin;
        if (!sent)
        {
          GUI.Label(new Rect(Screen.width / 2 - scoreWidth / 2, Screen.height / yScreenMultiplierScore, scoreWidth, height), score.ToString());
          // TextField returns the edited string each frame, so it must be assigned back or typing
          // would be lost.
          text = GUI.TextField(new Rect(Screen.width / 2 - width / 2, Screen.height / yScreenMultiplier, width, height), text);
          if (GUI.Button(new Rect((Screen.width / 2 - scoreWidth / 4), (Screen.height /  yScreenMultiplierButton), scoreWidth / 2, (height / 2)), Texts.Menu(0)))
          {
              // The table is updated before sent is set, so the first table frame already shows
              // the new entry.
              SaveThisScore();
              sent = true;
              iTween.MoveAdd(cam, new Vector3(60, 0, 0), 2);
              iTween.MoveAdd(spotLight, new Vector3(60, 0, 0), 2);
          }
        }
        if(sent)
        {
            ShowMeTheTable();
            // The OK button uses the submit button's rectangle, so it takes the submit button's
            // place once sent is true.
            if (GUI.Button(new Rect((Screen.width / 2 - scoreWidth / 4), (Screen.height / yScreenMultiplierButton), scoreWidth / 2, (height / 2)), "OK"))
            {
                Application.LoadLevel(0);
            }
        }

    }

    private void SaveThisScore()
    {
        // Load, insert, then write back; skipping the load would rank against an empty table and
        // overwrite the stored one.
        GetScoreBoard();
        SearchForLowerScoreAndPlaceMe();
        SaveItPermanently();
    }

    private void SaveItPermanently()
    {
        for(int i=0; i < 5; i++)
        {
            PlayerPrefs.SetString("HighScore_Name" + i, names[i]);
            PlayerPrefs.SetFloat("HighScore_Score" + i, highscores[i]);
        }
    }

    private void GetScoreBoard()
    {
        for (int i = 5; i > 0; i--)
        {
            Debug.Log(i - 1);
            // Missing entries read as Texts.Info(0) with score 0, so a fresh table accepts any
            // positive score.
            names[i - 1] = PlayerPrefs.GetString("HighScore_Name" + (i - 1), Texts.Info(0));
            highscores[i - 1] = PlayerPrefs.GetFloat("HighScore_Score" + (i - 1), 0);
        }
    }

    private void SearchForLowerScoreAndPlaceMe()
    {
        for (int i = 0; i < 5; i++)
        {
            // Only a strictly lower score is displaced, so on a tie the older entry keeps the
            // higher rank. If no entry is lower, nothing changes, but the table is still written
            // back.
            if (highscores[i] < score)
            {
                PlaceMeOnPosition(i);
                break;
            }
        }
    }

    private void PlaceMeOnPosition(int index)
    {
        bool firstTime = true;
        string tempName = "";
        float tempScore = 0;

        // Entries from index downward each move one slot. For example, scores 90,70,50,30,10 with
        // a new 60 give index 2 and end as 90,70,60,50,30; the 10 drops off.
        for (int i = index; i < 5; i++)
        {
            float previousScore = highscores[i];
            string previousName = names[i];
            if (firstTime)
            {
                highscores[i] = score;
                names[i] = text;
                firstTime = false;
            }
            else
            {
                highscores[i] = tempScore;
                names[i] = tempName;
            }
            tempScore = previousScore;
            tempName = previousName;
        }
    }

    private void ShowMeTheTable()
    {
        string nomi = string.Empty;
        string hs = string.Empty;
        for (int i = 0; i < 5; i++)
        {
            nomi += (names[i] + "\n");
            hs += (highscores[i] + "\n");
        }
        
        // Names fill the left half of the lower screen and scores the right half, one line per
        // rank, so each row of the two boxes matches.
        GUI.Box(new Rect(10, (Screen.height/2), (Screen.width/2), (Screen.height / 2)), nomi);
        GUI.Box(new Rect((Screen.width / 2) + 10, (Screen.height / 2), (Screen.width / 2) - 10, (Screen.height / 2)), hs);
        
    }
}
