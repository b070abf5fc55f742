using UnityEngine;

/// <summary>
/// Places the persistent player at this spawn point and keeps only one player when a scene loads
/// with a second one.
/// </summary>
public class SpawnScriptSPPrototype : MonoBehaviour
{

    public Vector3 defaultPosition;
    private GameObject PlayerRef;

    // Use this for initialization
    void Awake()
    {
        PlayerRef = GameObject.FindGameObjectWithTag("Player");
        defaultPosition = transform.position;
        // Runs in Awake so the player is positioned before other Start methods read its place.
        PlacePlayer();
    }

    private Color GetColor()
    {
        string c = PlayerPrefs.GetString(PlayerRef.name + "_CurrentColor");

        switch (c)
        {
            case "Normal":
                return Color.white;

            case "Red":
                return Color.red;

            case "Blue":
                return Color.blue;

            case "Green":
                return Color.green;

            default:
                return Color.white;
        }
    }

    void Start()
    {
        GameObject[] allPlayers = GameObject.FindGameObjectsWithTag("Player");

        // A new level scene may bring its own player next to the one kept by DontDestroyOnLoad.
        // The one with the higher score survives, and on a tie the second one survives; the
        // survivor is the one that Respawn places.
        if (allPlayers.Length > 1)
        {
            int score1 = allPlayers[0].GetComponent<StatsScript>().Score;
            int score2 = allPlayers[1].GetComponent<StatsScript>().Score;
            if (score1 > score2)
            {
                Destroy(allPlayers[1]);
                PlayerRef = allPlayers[0];
            }
            else
            {
                Destroy(allPlayers[0]);
                PlayerRef = allPlayers[1];
            }
        }
    }

    private void PlacePlayer()
    {
        PlayerRef.transform.position = transform.position;
        PlayerRef.transform.FindChild("Directional light").GetComponent<Light>().color = Color.white;
    }

    /// <summary>
    /// Undoes the disabling that StatsScript.Died performs on the collider, the controller and the
    /// camera script.
    /// </summary>
    public void Respawn()
    {
        PlacePlayer();
        PlayerRef.GetComponent<BoxCollider>().enabled = true;
        PlayerRef.GetComponent<CharacterController>().enabled = true;
        PlayerRef.transform.FindChild("PlayerCamera").GetComponent<PlayerCameraScript>().enabled = true;
    }
}
