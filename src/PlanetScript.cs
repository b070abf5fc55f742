/*
 * Makes a level-select planet react to the mouse and carry the player miniature to it. Hovering
 * scales it by 1.25 with iTween. MoveTo and JustMoveTo both require this planet to be within range
 * of the current planet and the shared lockMoving flag on PlayerLoadedInfoScript to be clear. They
 * then set the flag and tween the miniature over two seconds. MoveTo goes on to load this planet's
 * level, while JustMoveTo only records the new planet and releases the lock.
 */
using UnityEngine;
using System.Collections;

public class PlanetScript : MonoBehaviour
{
	public bool partOfStory;
	public AudioClip err;
	public GUISkin planetSkin;
	public bool shop;
	
	float timeToFlight = 2f;
	bool nowClicked = false;
	
	float buttonWidth = 100;
	float buttonHeight = 50;
	float offset = 10;
	bool done = false;
	
	public string planetName;
	
	public int levelIndex;
	string level;
	
	GameObject PlayerMiniature;
	PlayerLoadedInfoScript info;
	public GameObject PlayerLoadedInfo;
	
	float time = 1f;
	Vector3 defaultSize;
	Vector3 onMouseSize;
	
	string message = string.Empty;
	
	void Awake()
	{
		// Renaming the object to planetName lets CheckDistance find planets with GameObject.Find
		// by the name stored as the current planet.
		this.gameObject.name = planetName;
		
		if(PlayerLoadedInfo)
		{
			info = PlayerLoadedInfo.GetComponent<PlayerLoadedInfoScript>();
		}
		else
		{
			Debug.Log("You forgot to Assign PlayerLoadedInfo GameObject for planet " + planetName + " in Inspector!");
		}
	}
	
	// Use this for initialization
	void Start() 
	{
		PlayerMiniature = GameObject.FindGameObjectWithTag("PlayerMiniature");
		
		// A levelIndex of 3 loads the scene LVL_3.
		level = "LVL_" + levelIndex.ToString();
		
		defaultSize = gameObject.transform.localScale;
		onMouseSize = defaultSize * 1.25f;
	}
	
	void OnMouseEnter()
	{
		iTween.ScaleTo(gameObject, onMouseSize, time);
	}
	
	public void MoveTo()
	{
		if(CheckDistance())
		{
			if(!info.lockMoving)
			{
				// Set before the flight starts, so a second click during the two-second tween is
				// refused with message 25.
				info.lockMoving = true;
		
				message = "OK";
	
				StartCoroutine(FlightThere());
			}
			else
			{
				message = Texts.Menu(25);
				
				PlayerMiniature.audio.PlayOneShot(err);	
			}
		}
		else
		{
			message = Texts.Menu(24);
			
			PlayerMiniature.audio.PlayOneShot(err);
		}
	}
	
	public void JustMoveTo()
	{
		if(CheckDistance())
		{
			if(!info.lockMoving)
			{
				info.lockMoving = true;
		
				message = "OK";
				
				// If SetNewPlanet refuses, there is no flight, so the lock is released at once.
				if(info.SetNewPlanet(planetName))
				{
					StartCoroutine(JustFlightThere());
				}
				else
				{
					info.lockMoving = false;
				}
			}
			else
			{
				message = Texts.Menu(25);
				
				PlayerMiniature.transform.FindChild("Main Camera").GetComponent<LevelSelectTouchControl>().SetMessage(message);
				
				PlayerMiniature.audio.PlayOneShot(err);		
			}
		}
		else
		{
			message = Texts.Menu(24);
			
			PlayerMiniature.transform.FindChild("Main Camera").GetComponent<LevelSelectTouchControl>().SetMessage(message);
				
			PlayerMiniature.audio.PlayOneShot(err);	
		}
	}
	
	public bool CheckDistance()
	{
		float currentDistance, maxDistance;
		
		GameObject previousPlanet = GameObject.Find(info.currentPlanet);
		
		currentDistance = Vector3.Distance(gameObject.transform.position, previousPlanet.transform.position);
		
		// The limit is half the radar range plus a small margin, compared strictly: a range of 4
		// allows distances under 2.1.
		maxDistance = info.radarRange / 2 + 0.1f;
		
		return currentDistance < maxDistance;
	}
	
	void OnMouseExit()
	{
		iTween.ScaleTo(gameObject, defaultSize, time);
	}
	
	IEnumerator FlightThere()
	{
		PlayerMiniature.audio.Play();
		
		iTween.MoveTo(PlayerMiniature, 
					new Vector3(gameObject.transform.position.x,
								gameObject.transform.position.y,
								PlayerMiniature.transform.position.z),
					timeToFlight);
		// The new planet is recorded as the flight begins; the lock is not released here because
		// the level load replaces the scene.
		done = info.SetNewPlanet(planetName);
		
		yield return new WaitForSeconds(timeToFlight);
		
		PlayerMiniature.audio.Stop();
		
		LoadNewLevel();
	}
	
	IEnumerator JustFlightThere()
	{
		PlayerMiniature.audio.Play();
		
		iTween.MoveTo(PlayerMiniature, 
					new Vector3(gameObject.transform.position.x,
								gameObject.transform.position.y,
								PlayerMiniature.transform.position.z),
					timeToFlight);
		
		yield return new WaitForSeconds(timeToFlight);
		
		PlayerMiniature.audio.Stop();
		// Releasing the lock after arrival allows the next move.
		info.lockMoving = false;
		
		nowClicked = true;	
	}
	
	public void IsDone(bool d)
	{
		done = d;
	}
	
	void LoadNewLevel()
	{
		Application.LoadLevel(level);
	}
	
	public void SetMessage(string mess)
	{
		message = mess;
	}
}
