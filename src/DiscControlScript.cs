/*
 * Tracks a battery level, angle, from 0 to 100 and sizes the disc by it. Update drains the level
 * by speed per second, or refills it at 10 per second after ImCharging.
 * StopOrStartBatteryConsuming can pause both. OnGUI shows the level as a whole-number percentage
 * in the top-right corner.
 */
using UnityEngine;

public class DiscControlScript : MonoBehaviour {
	private const float MAX_DISTANCE_MULTIPLIER = 10.0f;
	private Vector3 base_scale = new Vector3(15.0f, 15.0f, 0.2f);
	private Vector3 absoluteScaleMinimum = new Vector3(12.0f, 12.0f, 0.16f);
	private float current_scale;

	private bool active = true;
	private bool charging = false;

	private float chargingSpeed = 10.0f;
	private float batteryLifeMultiplier;

	private float angle = 100.0f;
	private int actAngle = 100;
	private float speed = 1.0f;

	public Texture tex;
	public Material hpMat;
	public GUISkin localSkin;
	private string playerName;
	private float defaultWidth;
	private bool paused;
	private float height;

	void Start () {
		transform.LookAt(transform.parent.FindChild("CyrcloidBody"));
		playerName = PlayerPrefs.GetString("CurrentPlayer");
		batteryLifeMultiplier = PlayerPrefs.GetFloat(playerName+"_BatteryLife");
		// With no stored value PlayerPrefs returns 0, giving a drain of 2 per second; a multiplier
		// of 0.5 gives 1.5.
		speed = 2f-batteryLifeMultiplier;
		ScaleGUI();
	}

	void ScaleGUI (){
		height = Screen.width/25;
		localSkin.box.fontSize = Screen.width/50;
	}

	public void StopOrStartBatteryConsuming(bool p) {
		paused = p;
	}
	
	public void SetAngle(float ang) {
		angle = ang;
	}

	public void UsedBackUp (){
		angle=100;
		PlayerPrefs.DeleteKey(playerName+"_unlockedBackUpBattery");
	}
	void Update () {
		if(paused){
			return;
		}
		if(charging){
			angle += chargingSpeed * Time.deltaTime;
			if (angle > 100.0f) {
				angle = 100.0f;
			}
		}
		if(!charging){
			angle -= speed * Time.deltaTime;
			if (angle <0.0f){
				angle = 0.0f;
			}
		}
		// At angle 50, x and y are 15 × 0.5 × 10 + 12 = 87 and z is 0.2 × 0.5 × 10 + 0.16 = 1.16;
		// at 0 only the minimum 12, 12, 0.16 remains.
		transform.localScale = base_scale * (angle / 100.0f) * MAX_DISTANCE_MULTIPLIER;
		transform.localScale = new Vector3(transform.localScale.x + absoluteScaleMinimum.x, transform.localScale.y + absoluteScaleMinimum.y, transform.localScale.z + absoluteScaleMinimum.z);
	}


	void OnGUI() {
		GUI.skin = localSkin;
		Rect label = new Rect(Screen.width - 10 - Screen.width/8, 10.0f, Screen.width/8, height);
		GUI.Box(label, ((int) angle).ToString()+"%");
		
	}

	public void ImCharging () {
		charging = true;
	}

	public void ImChargingNoMore () {
		charging = false;
	}
}
