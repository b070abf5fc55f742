/*
 * Teleports the player when they touch this trigger. An optional addon is activated, then a
 * coroutine pulls the player to the pad center, shrinks their body, moves them two units below
 * ExtractPoint and grows the body back. The sequence takes 3.5 s.
 */
using System.Collections;
using UnityEngine;

public class TeleportScript : MonoBehaviour
{
    public bool addon;
    public GameObject  ExtractPoint; 

    // Use this for initialization
    void Start()
    {
        audio.volume = GameOptions.volume; 
    }
    
    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            if (addon)
            {
                GetComponent<TeleportAddonScript>().ActivateAddon(c.gameObject);
            }
            StartCoroutine(TeleportMe(c.gameObject));
        }
    }

    private IEnumerator TeleportMe(GameObject player)
    {
        iTween.MoveTo(player, transform.position, 0.5f);
        yield return new WaitForSeconds(0.5f);
        audio.Play();
        iTween.ScaleTo(player.transform.FindChild("CyrcloidBody").gameObject, new Vector3(0.2f, 0.2f, 0.2f), 1.5f);
        // Movement is turned off while shrunk so input and gravity don't fight the scripted move.
        player.GetComponent<PlayerPhysicalMoving>().enabled = false;
        yield return new WaitForSeconds(1.5f);
        player.transform.position = new Vector3(ExtractPoint.transform.position.x, ExtractPoint.transform.position.y - 2, ExtractPoint.transform.position.z);
        iTween.ScaleTo(player.transform.FindChild("CyrcloidBody").gameObject, new Vector3(1, 1, 1), 1.5f);
        yield return new WaitForSeconds(1.5f);
        player.GetComponent<PlayerPhysicalMoving>().enabled = true;
    }
}
