using UnityEngine;

/// <summary>
/// Menu-scene animation and sound loop. A model named "WarZombie" only attacks. Others run an eat
/// cycle timed by firstVal, secondVal and thirdVal.
/// </summary>
public class liveMenuScript : MonoBehaviour {
	private float myTime = 0;
	public GameObject zombie;
	public AudioClip carHitSound;
	public AudioClip burningFire;
	public static bool isPlayBurning = false;
	private float t = 0;
	private float firstVal = 0.4f;
	private float secondVal = 8.0f, thirdVal = 10f;
		// Use this for initialization
		void Start () {
	
		if (PlayerPrefs.GetString ("SoundOnOff") == "ON") {
			audio.mute = false;
			audio.volume = 1;
			AudioListener.volume = 1;
		}
				// Named models change the phase lengths. Others keep 0.4, 8 and 10 seconds.
				if (zombie.gameObject.name == "Yaku") {
						firstVal = 0.4f;
						secondVal = 5.0f;
						thirdVal = 15.0f;
				}
				if (zombie.gameObject.name == "Prisoner") {
						firstVal = 0.4f;
						secondVal = 8.0f;
						thirdVal = 12.0f;
				}
		// Arguments are start delay and period, in seconds.
		InvokeRepeating("soundCarHit", 1f, 4.172f);
		//Sound of Burning Fire
		InvokeRepeating("soundBurningFire", 0.2f, 1.032f);
	}
	private static int i = 0;

	
		// Update is called once per frame
		void Update () {
		if (PlayerPrefs.GetString ("SoundOnOff") == "OFF") {
			audio.mute = true;
			audio.volume = 0;
			AudioListener.volume = 0;
		} else {
			audio.volume = 1;
			audio.mute = false;
			AudioListener.volume = 1;
		}
			myTime += Time.deltaTime;
			//Moving parts
			if(zombie.gameObject.name == "WarZombie"){
				GetComponent<Animator>().SetFloat("attack", 0.2f, 0.2f, Time.deltaTime);
			}
			else if(myTime<firstVal){
				GetComponent<Animator>().SetFloat("up", 0f, 0f, Time.deltaTime);
				GetComponent<Animator>().SetFloat("down", 0.2f, 0.2f, Time.deltaTime);
				GetComponent<Animator>().SetFloat("eat", 0.2f, 0.2f, Time.deltaTime);
			}
			else if(myTime >= firstVal && myTime < secondVal){
			}
			else if(myTime >= secondVal && myTime < thirdVal){
				//we call a waiting func after 5 secs, once a cycle
				if(!IsInvoking("waitFunc")) Invoke("waitFunc", 5.0f);
			}
		
	}
	/// <summary>
	/// Invoked once when the cycle reaches the secondVal to thirdVal window. It restarts the
	/// cycle.
	/// </summary>
	void waitFunc() {
		myTime = 0;
	}
	//Plays the sound of Car Hit Accordingly
	void soundCarHit() {
		if(PlayerPrefs.GetString("SoundOnOff") == "ON") {
			audio.PlayOneShot(carHitSound,0.7f);
		}
	}
	
	//Plays the sound of Burninf Fire Accordingly
	void soundBurningFire() {
		// Plays on every tick. Whether it is heard depends on the mute state set in Update or
		// below.
		audio.PlayOneShot(burningFire, 0.9f);
		if(PlayerPrefs.GetString("SoundOnOff") == "ON") {
			audio.volume = 1;
			audio.mute = false;
			AudioListener.volume = 1;
		}
		else {
			audio.volume = 0;
			audio.mute = true;
			AudioListener.volume = 0;
		}
	}
}
