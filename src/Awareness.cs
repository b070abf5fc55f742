/*
 * Makes an enemy stop, aim at and fire at the player once the player comes within 5 units. Update
 * turns the enemy toward a point 1 unit above the player, spawns an aim object and disables the
 * parent's EvilCyrcloidMovingScript. Aim then waits 1 second, and Wait tints the enemy red for 0.5
 * seconds. Shoot raycasts 20 units forward and takes one life from a Player-tagged collider, and
 * ReturnToMove re-enables movement 1 second later. Died cancels any pending shot and removes the
 * aim object.
 */
using UnityEngine;
using System.Collections;

public class Awareness : MonoBehaviour {

	GameObject playerRef;
	public GameObject EnemyLaser;
	public GameObject EnemyLaserAim;
	private bool shoot=true;
	private GameObject EnemyLaserAimInstance;
	private bool aiming,aimed,dead;
	private bool instantiated;
	private EvilCyrcloidMovingScript movingScript;

	void Start () {
		audio.volume = GameOptions.volume;
		playerRef = GameObject.FindGameObjectWithTag("Player");
		movingScript = transform.parent.GetComponent<EvilCyrcloidMovingScript>();
	}
	
	// Update is called once per frame
	void Update () {
		if(dead){
			return;
		}

		// This class never clears aimed, so once the first shot is set up the enemy stops tracking
		// the player.
		if(Vector3.Distance(transform.position,playerRef.transform.position)<5.0f && !aimed){
			transform.LookAt(new Vector3(playerRef.transform.position.x,playerRef.transform.position.y+1,playerRef.transform.position.z));

			if(!instantiated){
				instantiated=true;
				EnemyLaserAimInstance = Instantiate(EnemyLaserAim,transform.position,transform.rotation) as GameObject;
				movingScript.enabled=false;
			}
			EnemyLaserAimInstance.transform.rotation = transform.rotation;
			if(!aiming){
				aiming=true;
				StartCoroutine (Aim());
			}
		}
	}

	public void Died(){
		shoot=false;
		dead=true;
		Destroy(EnemyLaserAimInstance);
	}

	IEnumerator Aim(){
		yield return new WaitForSeconds (1f);
		aimed = true;
		StartCoroutine (Wait());
	}

	IEnumerator Wait (){
		iTween.ColorTo(gameObject, Color.red, 0.5f);
		yield return new WaitForSeconds (0.5f);
		if(shoot){
			Shoot();
		}

	}

	void Shoot(){
		audio.Play();
		Destroy (EnemyLaserAimInstance);
		Destroy(Instantiate(EnemyLaser,transform.position,transform.rotation),.1f);
		Ray forward = new Ray(transform.position, transform.forward);
		RaycastHit[] hits = Physics.RaycastAll(forward, 20f);
		
		Debug.DrawRay (forward.origin, forward.direction*20f);
		foreach (RaycastHit hit in hits) {
			// The player has two colliders; one shot costs one life.
			if (hit.collider.tag == "Player") {
				hit.collider.gameObject.GetComponent<StatsScript>().Died();
				break;
			}
		}
		StartCoroutine(ReturnToMove());
	}
	
	IEnumerator ReturnToMove (){
		yield return new WaitForSeconds (1f);
		movingScript.enabled=true;
	}
}
