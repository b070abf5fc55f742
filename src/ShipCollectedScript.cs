/*
 * Trigger on a ship-part pickup. When the player enters, it plays the parent's sound. Outside
 * learning mode it marks itself collected, tells the player's StatsScript and flags a tank in the
 * level info. It then destroys itself; TaskPiece reads collected in OnDestroy.
 */
using UnityEngine;

public class ShipCollectedScript : MonoBehaviour
{
    [HideInInspector]
    public bool collected;
    [HideInInspector]
    public bool learning;
    [HideInInspector]
    public bool isTank;

    private StatsScript ss;
    private LevelInfoContainerScript info;
	
	public bool tankAlreadyCollected = false;
	
	private string planetName;
	private string playerName;

    // Use this for initialization
    void Start()
    {
        transform.parent.audio.volume = GameOptions.volume;
        if (GameOptions.lower)
        {
            // The low-detail option turns off the pickup's particles.
            transform.parent.FindChild("ParticleSystem").gameObject.SetActive(false);
        }
        if (isTank && !learning)
        {
            // info is only looked up for tanks outside learning mode, the same case that later
            // writes tankCollected.
            info = GameObject.Find("_LevelInfoContainer SP").GetComponent<LevelInfoContainerScript>();
        }
    }

    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            transform.parent.audio.Play();
            if (!learning)
            {
                if (ss == null)
                {
                    ss = c.gameObject.GetComponent<StatsScript>();
                }
                if (isTank)
                {
                    info.tankCollected = true;
                }
                collected = true;
                ss.CollectedShipPart();
            }
                // Destroyed even in learning mode; there collected stays false, so no task credit
                // follows.
                Destroy(gameObject);
        }
    }

}
