/*
 * Runs the first-person player of a zombie shooter: it loads the sound and weapon choices from
 * PlayerPrefs, sets up whichever mission's static wave flag is already set, and handles firing,
 * damage, scoring and mission progression. Update reads input and calls Shoot, which casts a ray
 * from the main camera, damages the zombie it hits and, on a kill, activates the next zombie in
 * that lane's array and lowers aliveZombie. When aliveZombie reaches zero, Update moves to the
 * next wave flag and schedules a changeWave method. Bool cooldowns are cleared by Invoke
 * callbacks, and OnGUI draws the HUD from the shared statics.
 */
using UnityEngine;
using System;
using System.Linq;

public class PlayerCtrl : MonoBehaviour {
	/// <summary>
	/// Spawned by Injured for each hit that takes a life point; endBlood is spawned instead once
	/// life is already zero.
	/// </summary>
	public Transform blood;
	public Transform endBlood;
	public Transform prefabShoot;
	public Transform prefabBloodShoot;
	public Transform prefabDustShoot;
	public Transform prefabMetalShoot;
	/// <summary>
	/// Where the muzzle particle appears for each counted shot; the hit ray itself starts from
	/// shootRayOrigin, not from here.
	/// </summary>
	public Transform gunPosition;
	public Transform shootOrigin;
	/// <summary>
	/// Set in Start to the main camera's transform, so every shot is a ray along the camera's
	/// forward direction from the camera's position.
	/// </summary>
	Transform shootRayOrigin;
	public AudioClip walkStep;
	public AudioClip weaponShoot;
	public AudioClip weaponReload;
	public AudioClip metalShoot;
	public GameObject gun;
	public Transform shootFlame;
	/// <summary>
	/// Player health on a 0 to 100 scale, static so every user of the class sees one value. Injured
	/// takes one point per hit, OnGUI scales the health bar by it, Update fails the mission at or
	/// below zero, and each changeWave method resets it to 100.
	/// </summary>
	public  static float life=100;
	/// <summary>
	/// Filled by the raycast in Shoot and read later in the same call for the tag, the hit point
	/// and the collider.
	/// </summary>
	RaycastHit hitInfo;
	/// <summary>
	/// reload marks a reload in progress. shoot, metal_shoot and zombieInjured are cooldown flags
	/// that Shoot sets; waitForShoot, waitForMetalShoot and waitForZombieInjured clear them.
	/// </summary>
	bool reload;
	bool shoot;
	bool metal_shoot;
	/// <summary>
	/// Magazine size. When noOfShoot reaches it, Shoot starts a reload and resets the count. With
	/// the 0.2 second shot cooldown, holding fire empties 20 rounds in about 4 seconds.
	/// </summary>
	public static int maxBullet=20;
	/// <summary>
	/// Kills still needed in the current mission. Start and Update set both to that mission's count
	/// (15, 20 or 25), and Shoot lowers aliveZombie once per kill.
	/// </summary>
	public static int totalZombie=15;
	public static int aliveZombie=15;
	bool zombieInjured;
	/// <summary>
	/// Only read in this class: while it is true, OnGUI draws injuredImage over the view.
	/// </summary>
	public static bool isAttack;
	/// <summary>
	/// Each array is a queue for one spawn lane. Only the element at the matching index field is
	/// active, and Shoot activates the next one when it dies. Mission 1 uses arrays 1 to 3; mission
	/// 2 uses 4, 5, 6 and 8; mission 3 uses 10 to 13; missions 4 to 8 each use five consecutive
	/// arrays from 14 up to 38.
	/// </summary>
	public GameObject [] zombieArr1;
	public GameObject [] zombieArr2;
	public GameObject [] zombieArr3;
	public GameObject [] zombieArr4;
	public GameObject [] zombieArr5;
	public GameObject [] zombieArr6;
	public GameObject [] zombieArr8;
	public GameObject [] zombieArr10;
	public GameObject [] zombieArr11;
	public GameObject [] zombieArr12;
	public GameObject [] zombieArr13;
	public GameObject [] zombieArr14;
	public GameObject [] zombieArr15;
	public GameObject [] zombieArr16;
	public GameObject [] zombieArr17;
	public GameObject [] zombieArr18;
	public GameObject [] zombieArr19;
	public GameObject [] zombieArr20;
	public GameObject [] zombieArr21;
	public GameObject [] zombieArr22;
	public GameObject [] zombieArr23;
	public GameObject [] zombieArr24;
	public GameObject [] zombieArr25;
	public GameObject [] zombieArr26;
	public GameObject [] zombieArr27;
	public GameObject [] zombieArr28;
	public GameObject [] zombieArr29;
	public GameObject [] zombieArr30;
	public GameObject [] zombieArr31;
	public GameObject [] zombieArr32;
	public GameObject [] zombieArr33;
	public GameObject [] zombieArr34;
	public GameObject [] zombieArr35;
	public GameObject [] zombieArr36;
	public GameObject [] zombieArr37;
	public GameObject [] zombieArr38;
	/// <summary>
	/// Current position in the array with the same number. It starts at 0, only advances in Shoot,
	/// and never goes past Length - 1.
	/// </summary>
	int index1;
	int index2;
	int index3;
	int index4;
	int index5;
	int index6;
	int index8;
	int index10;
	int index11;
	int index12;
	int index13;
	int index14;
	int index15;
	int index16;
	int index17;
	int index18;
	int index19;
	int index20;
	int index21;
	int index22;
	int index23;
	int index24;
	int index25;
	int index26;
	int index27;
	int index28;
	int index29;
	int index30;
	int index31;
	int index32;
	int index33;
	int index34;
	int index35;
	int index36;
	int index37;
	int index38;
	
	/// <summary>
	/// One flag is expected to be true at a time. Start reads them to choose the starting mission,
	/// and Update clears the current one and sets the next when aliveZombie reaches zero.
	/// </summary>
	public static bool wave1;
	public static bool wave2;
	public static bool wave3;
	public static bool wave4;
	public static bool wave5;
	public static bool wave6;
	public static bool wave7;
	public static bool wave8;
	/// <summary>
	/// Touch area that fires the weapon, computed once in Start from the screen size.
	/// </summary>
	Rect rectFire;
	/// <summary>
	/// Rounds fired from the current magazine. It goes up once per counted shot and returns to 0 on
	/// every reload.
	/// </summary>
	public static int noOfShoot;
	/// <summary>
	/// In-memory score for the play session. The HUD instead shows the stored "Score" preference,
	/// which Shoot raises by the same amount on each kill.
	/// </summary>
	public static float score;
	public GUISkin gskin;
	public Texture healthBar;
	public Texture health;
	public Texture scoreBar;
	
	/// <summary>
	/// Mission banner text. OnGUI draws it while it is not empty, and WaveTextHideFunc clears it 3
	/// seconds after each mission starts.
	/// </summary>
	static string waveText=string.Empty;
	public Texture injuredImage;
	public GameObject missonFailed;
	public GameObject missionComplete;
	public GameObject pauseOption;
	public GameObject fireButton;
	public GameObject pauseButton;
	
	public GameObject player;
	public Transform firstMissionPosition;
	public Transform secondMissionPosition;
	public Transform thirdMissionPosition;
	public Transform fourthMissionPosition;
	public Transform fifthMissionPosition;
	public Transform sixthMissionPosition;
	public Transform seventhMissionPosition;
	public Transform eighthMissionPosition;
	/// <summary>
	/// True while the pause menu or a mission result screen is up. It blocks firing, hides the
	/// pause button and keeps audio muted.
	/// </summary>
	public static bool screen_Paused;
	public Fade_In_Script1 fadeIn1;
	public Fade_In_Script2 fadeIn2;
	public Fade_In_Script3 fadeIn3;
	public Fade_In_Script4 fadeIn4;
	
	public AudioClip burinigFire;
	
	/// <summary>
	/// Set when the failed or complete screen appears, so that Escape can no longer open or close
	/// the pause menu over it.
	/// </summary>
	public static bool missionScreenPaused;
	public bool ChartBoostAds;
	private static float counter;
	/// <summary>
	/// Set when a paused state begins and cleared by Update whenever the game runs unpaused; the
	/// result screens create an interstitial only while it is false.
	/// </summary>
	bool isAddShow;

	/// <summary>
	/// Environment roots switched per mission: missions 1 to 3 show TownShip and missions 4 to 8
	/// show TerrianShip.
	/// </summary>
	public GameObject TownShip;
	public GameObject TerrianShip;
	/// <summary>
	/// Five weapon objects indexed by the "selectedGun" preference; Start activates one of them and
	/// stores it in gun.
	/// </summary>
	public GameObject[] gunArray;
	
	
	/// <summary>
	/// Draws the HUD on every GUI event. Sizes are fractions of the screen height, so the layout
	/// scales with resolution. While paused it only hides the pause button.
	/// </summary>
	void OnGUI()
	{
		GUI.skin=gskin;
		float tempLife=life;
		// Health bar width in pixels; full health is 68.6% of the screen height. For example, life
		// 50 on a 720-pixel-high screen gives 0.5 × 720 × 0.686 ≈ 247 pixels.
		tempLife=(tempLife/100)*Screen.height * 0.686f;
		if(!screen_Paused)
		{
			
			GUI.DrawTexture(new Rect (Screen.width*0.14f,Screen.height*0.12f,Screen.height*0.85f,Screen.height*0.07f),healthBar);
			GUI.DrawTexture(new Rect (Screen.width*0.166f,Screen.height*0.131f,tempLife, Screen.height*0.032f),health);
			GUI.DrawTexture(new Rect (Screen.width * 0.67f, Screen.height * 0.113f, Screen.height * 0.45f, Screen.height * 0.09f),scoreBar);
			// Shows the stored "Score" preference rather than the static score field, so the HUD
			// reflects the saved total that Shoot raises on each kill.
			GUI.Label(new Rect (Screen.width*0.81f, Screen.height*0.123f, Screen.height * 0.25f, Screen.height * 0.25f), PlayerPrefs.GetFloat("Score")+"",gskin.customStyles[1]);
			pauseButton.SetActive(true);
			if(isAttack)
			{
				GUI.DrawTexture(new Rect (Screen.width*0.1f,Screen.height*0.4f,Screen.height * 0.7f,Screen.height*0.4f),injuredImage);
			}
			if(waveText!=string.Empty)
			{
				GUI.Label(new Rect ( Screen.width/2-140, Screen.height/2-50, Screen.height * 0.25f, Screen.height * 0.25f), waveText,gskin.customStyles[2]);
			}
		}
		else
		{
			pauseButton.SetActive(false);
		}
	}
	
	// Use this for initialization
	void Start () {

		 // Default environment, used until the mission branch below chooses one.
		 TownShip.gameObject.SetActive(true);
		 TerrianShip.gameObject.SetActive(false);

		 
		 isAddShow=false;
		// Applies the sound preference to this object's AudioSource and to the global listener.
		// Any value other than "OFF", including an unset key (which reads as an empty string),
		// turns sound on.
		if(PlayerPrefs.GetString("SoundOnOff")=="OFF")
		{
			audio.volume=0; 							// Sound is off No sound Should be played
			AudioListener.volume = 0;
			audio.mute=true;
		}
		else
		{
			audio.volume=1;
			AudioListener.volume = 1;
			audio.mute=false;
		}

		// Activates only the weapon matching "selectedGun" and stores it in gun, which Shoot and
		// the Reload speed below depend on. An unset key reads as 0. Any value outside 0 to 4
		// leaves gun as assigned in the Inspector.
		if(PlayerPrefs.GetInt("selectedGun")==0)
		{

			gunArray[0].SetActive(true);
			gunArray[1].SetActive(false);
			gunArray[2].SetActive(false);
			gunArray[3].SetActive(false);
			gunArray[4].SetActive(false);
			
			gun=gunArray[0].gameObject;
		}

		if(PlayerPrefs.GetInt("selectedGun")==1)
		{

			gunArray[1].SetActive(true);
			gunArray[0].SetActive(false);
			gunArray[2].SetActive(false);
			gunArray[3].SetActive(false);
			gunArray[4].SetActive(false);
			
			gun=gunArray[1].gameObject;
		}

		if(PlayerPrefs.GetInt("selectedGun")==2)
		{
	
			
			gunArray[2].SetActive(true);
			gunArray[0].SetActive(false);
			gunArray[1].SetActive(false);
			gunArray[3].SetActive(false);
			gunArray[4].SetActive(false);


			gun=gunArray[2].gameObject;
		}

		if(PlayerPrefs.GetInt("selectedGun")==3)
		{
		
			
			gunArray[3].SetActive(true);
			gunArray[0].SetActive(false);
			gunArray[1].SetActive(false);
			gunArray[2].SetActive(false);
			gunArray[4].SetActive(false);
			
			
			gun=gunArray[3].gameObject;
		}

		if(PlayerPrefs.GetInt("selectedGun")==4)
		{
	
			
			gunArray[4].SetActive(true);
			gunArray[0].SetActive(false);
			gunArray[1].SetActive(false);
			gunArray[2].SetActive(false);
			gunArray[3].SetActive(false);
			
			gun=gunArray[4].gameObject;
		}

		// Plays the burning-fire clip every 1.032 seconds, starting after 0.2 seconds;
		// soundBurningFire also re-applies the sound preference each time.
		InvokeRepeating("soundBurningFire",0.2f,1.032f);
		
		fadeIn1.enabled=true;
		// The Reload animation plays at 1.2 times normal speed, so it ends before the 2.5 second
		// reload timer in Shoot.
		gun.animation["Reload"].speed = 1.2f;
		shootRayOrigin = Camera.main.transform;


		// Fire touch area: a square whose side is 23.6% of the screen height, 5 pixels in from the
		// right edge. On 1280×720 the values are x ≈ 1104.4, y = 57.6 and side ≈ 169.9. Touch
		// positions are measured from the bottom-left, so this square sits near the lower right
		// corner.
		rectFire = new Rect(Screen.width-Screen.height*0.237f-5,Screen.height *0.08f,Screen.height*0.236f,Screen.height*0.236f);


		// Only the first wave flag that is set is used. Each branch places the player, picks the
		// environment, shows the banner, activates the current zombie of each of the mission's
		// arrays and sets the kill count. If no flag is set, nothing is spawned.
		if(wave1) {
			player.transform.position = firstMissionPosition.position;
			TownShip.gameObject.SetActive(true);
			TerrianShip.gameObject.SetActive(false);
			waveText="Mission 1";
			
			Invoke("WaveTextHideFunc",3);
		
			zombieArr1[index1].SetActive(true);
			zombieArr2[index2].SetActive(true);
			zombieArr3[index3].SetActive(true);
			totalZombie=aliveZombie=15;
			
			// Writes the level-one-opened marker only the first time, then stores the current
			// level number.
			if (!PlayerPrefs.HasKey ("LevelOneOpen")) {
				
				PlayerPrefs.SetInt("LevelOneOpen",0);
			}
			
			PlayerPrefs.SetInt ("Level", 1);
		}
		
		else if(wave2) {
			player.transform.position = secondMissionPosition.position;
			TownShip.gameObject.SetActive(true);
			TerrianShip.gameObject.SetActive(false);
			waveText="Mission 2";
			
			Invoke("WaveTextHideFunc",3);


			zombieArr4[index4].SetActive(true);
			zombieArr5[index5].SetActive(true);
			zombieArr6[index6].SetActive(true);
			zombieArr8[index8].SetActive(true);
			totalZombie=aliveZombie=20;
		}
		
		else if(wave3) {
			player.transform.position = thirdMissionPosition.position;
			TownShip.gameObject.SetActive(true);
			TerrianShip.gameObject.SetActive(false);
			waveText="Mission 3";
			
			Invoke("WaveTextHideFunc",3);


			zombieArr10[index10].SetActive(true);
			zombieArr11[index11].SetActive(true);
			zombieArr12[index12].SetActive(true);
			zombieArr13[index13].SetActive(true);
			totalZombie=aliveZombie=20;
		}
		
		else if(wave4) {
			player.transform.position = fourthMissionPosition.position;
			TownShip.gameObject.SetActive(false);
			TerrianShip.gameObject.SetActive(true);
			
			waveText="Mission 4";
			
			Invoke("WaveTextHideFunc",3);


			zombieArr14[index14].SetActive(true);
			zombieArr15[index15].SetActive(true);
			zombieArr16[index16].SetActive(true);
			zombieArr17[index17].SetActive(true);
			zombieArr18[index18].SetActive(true);
			totalZombie=aliveZombie=25;
		}
		
		
		else if(wave5) {
			player.transform.position = fifthMissionPosition.position;
			TownShip.gameObject.SetActive(false);
			TerrianShip.gameObject.SetActive(true);
			waveText="Mission 5";
			
			Invoke("WaveTextHideFunc",3);


			zombieArr19[index19].SetActive(true);
			zombieArr20[index20].SetActive(true);
			zombieArr21[index21].SetActive(true);
			zombieArr22[index22].SetActive(true);
			zombieArr23[index23].SetActive(true);
			totalZombie=aliveZombie=25;
		}
		
		else if(wave6) {
			player.transform.position = sixthMissionPosition.position;
			TownShip.gameObject.SetActive(false);
			TerrianShip.gameObject.SetActive(true);
			waveText="Mission 6";
			
			Invoke("WaveTextHideFunc",3);

			zombieArr24[index24].SetActive(true);
			zombieArr25[index25].SetActive(true);
			zombieArr26[index26].SetActive(true);
			zombieArr27[index27].SetActive(true);
			zombieArr28[index28].SetActive(true);
			totalZombie=aliveZombie=25;
		}
		
		else if(wave7) {
			player.transform.position = seventhMissionPosition.position;
			TownShip.gameObject.SetActive(false);
			TerrianShip.gameObject.SetActive(true);
			waveText="Mission 7";
			
			Invoke("WaveTextHideFunc",3);

			zombieArr29[index29].SetActive(true);
			zombieArr30[index30].SetActive(true);
			zombieArr31[index31].SetActive(true);
			zombieArr32[index32].SetActive(true);
			zombieArr33[index33].SetActive(true);

			totalZombie=aliveZombie=25;
		}
		
		else if(wave8) {
			player.transform.position = eighthMissionPosition.position;
			TownShip.gameObject.SetActive(false);
			TerrianShip.gameObject.SetActive(true);
			waveText="Mission 8";
			
			Invoke("WaveTextHideFunc",3);

			zombieArr34[index34].SetActive(true);
			zombieArr35[index35].SetActive(true);
			zombieArr36[index36].SetActive(true);
			zombieArr37[index37].SetActive(true);
			zombieArr38[index38].SetActive(true);
			totalZombie=aliveZombie=25;

		}
		
	}
	
	//	Attack by Zombie
	public void Injured() {
		// Life drops by one point per hit, so from 100 it takes 100 hits to reach exactly 0. After
		// that, hits only spawn endBlood.
		if(life==0) {
			Instantiate(endBlood);
		}
		else if(life>0) {
			life-=1;
			Instantiate(blood);
		}
	}
	
	/// <summary>
	/// Called every frame the fire input is held. The shoot, zombieInjured and metal_shoot flags are
	/// timed locks that limit how often each effect can happen.
	/// </summary>
	void Shoot() {
		// Magazine empty: starts a 2.5 second reload. The count resets at once, and while the
		// Reload animation plays, the firing branch below is skipped.
		if(noOfShoot==maxBullet) {
			Invoke("waitForReload",2.5f);
			gun.animation.Play("Reload");
			if(PlayerPrefs.GetString("SoundOnOff")=="ON")
			{
				audio.PlayOneShot(weaponReload,1.0f);
			}
			noOfShoot=0;
			reload=true;
		}
		
		// Firing branch. The raycast, hit effects and damage run on every call, while the muzzle
		// flash, sound and round count are limited by the 0.2 second shoot flag further down.
		if(noOfShoot<maxBullet && !gun.animation.IsPlaying("Reload")) {
			// The ray has no length limit. If it hits nothing, no hit effect appears, but the
			// counted shot below still happens.
			if(Physics.Raycast(shootRayOrigin.position, shootRayOrigin.forward, out hitInfo)) {
				// Only these tags count as zombies, and each object carrying one of them is
				// expected to have a ZombiCtrlScript.
				if(hitInfo.transform.tag=="Zombi-1" ||hitInfo.transform.tag=="Zombi-2"|| hitInfo.transform.tag=="Zombi-3"|| hitInfo.transform.tag=="Zombi-5" || hitInfo.transform.tag=="Zombi-10" || hitInfo.transform.tag=="Zombi-11" || hitInfo.transform.tag=="Zombi-12"|| hitInfo.transform.tag=="Zombi-13"|| hitInfo.transform.tag=="Zombi-14" ||hitInfo.transform.tag=="Zombi-15"|| hitInfo.transform.tag=="Zombi-16"|| hitInfo.transform.tag=="Zombi-17"|| hitInfo.transform.tag=="Zombi-18") {
					
					ZombiCtrlScript zomScript =hitInfo.transform.GetComponent<ZombiCtrlScript>();
					
					
					// Damage is applied at most once per 0.3 seconds, whatever the fire rate,
					// because zombieInjured is only cleared by waitForZombieInjured.
					if(!zombieInjured) {
						
						Debug.Log("Gun: "+gun.tag);
						
						// At most one of these gun tags matches, so one weapon's damage value is
						// subtracted from the zombie's life per hit. If the gun's tag matches none
						// of them, no damage is done and the cooldown is not started.
						if(gun.tag=="M4") {
							
							Debug.Log("shooooottttiinnnhgggg");
							
							
							zomScript.life-=zomScript.ShootM4;
							
							// Blood effect at the hit point, turned to face the camera and removed
							// after 0.3 seconds.
							Transform blood=Instantiate(prefabBloodShoot,hitInfo.point, shootRayOrigin.rotation) as Transform;
							
							
							
							blood.LookAt(shootRayOrigin.position);
							Destroy(blood.gameObject,0.3f);
							
							
							zombieInjured=true;
							Invoke("waitForZombieInjured",0.3f);
							
						}
						if(gun.tag=="MP5") {
							
							Debug.Log("shooooottttiinnnhgggg");
							
							
							zomScript.life-=zomScript.ShootMp5;
							
							Transform blood=Instantiate(prefabBloodShoot,hitInfo.point, shootRayOrigin.rotation) as Transform;
							
							
							
							blood.LookAt(shootRayOrigin.position);
							Destroy(blood.gameObject,0.3f);
							
							
							zombieInjured=true;
							Invoke("waitForZombieInjured",0.3f);
							
						}
						
						if(gun.tag=="AK47") {
							
							Debug.Log("shooooottttiinnnhgggg");
							
							
							zomScript.life-=zomScript.ShootAk47;
							
							Transform blood=Instantiate(prefabBloodShoot,hitInfo.point, shootRayOrigin.rotation) as Transform;
							
							
							
							blood.LookAt(shootRayOrigin.position);
							Destroy(blood.gameObject,0.3f);
							
							
							zombieInjured=true;
							Invoke("waitForZombieInjured",0.3f);
						}
						
						if(gun.tag=="SHOTGUN") {
							
							
							Debug.Log("shooooottttiinnnhgggg");
							
							
							zomScript.life-=zomScript.ShootShotGun;
							
							Transform blood=Instantiate(prefabBloodShoot,hitInfo.point, shootRayOrigin.rotation) as Transform;
							
							
							
							blood.LookAt(shootRayOrigin.position);
							Destroy(blood.gameObject,0.3f);
							
							
							zombieInjured=true;
							Invoke("waitForZombieInjured",0.3f);
						}
						
						if(gun.tag=="SNIPPER") {
							
							
							Debug.Log("shooooottttiinnnhgggg");
							
							
							zomScript.life-=zomScript.ShootSnipper;
							
							Transform blood=Instantiate(prefabBloodShoot,hitInfo.point, shootRayOrigin.rotation) as Transform;
							
							
							
							blood.LookAt(shootRayOrigin.position);
							Destroy(blood.gameObject,0.3f);
							
							
							zombieInjured=true;
							Invoke("waitForZombieInjured",0.3f);
						}
						
					}
					// Kill handling runs on every hit of a zombie whose life is at or below zero,
					// including frames after it died while its body still remains. isDeath, set in
					// the wave blocks below, keeps score and aliveZombie from changing more than
					// once for each zombie.
					if(zomScript.life<=0) {
						
						
						// Freezes the body in place until it is destroyed 2.5 seconds later.
						hitInfo.collider.gameObject.rigidbody.constraints=RigidbodyConstraints.FreezeAll;
						
						if(!zomScript.isDeath) {
							score+=zomScript.deathScore;
							// Adds this kill's points to the stored total. For example, two kills
							// of 10 points raise the stored value by 20.
							PlayerPrefs.SetFloat("Score",PlayerPrefs.GetFloat("Score")+zomScript.deathScore);
							
							// One-time extra life: granted when the in-memory score lands between
							// 1500 and 1800 and the "LifeAdded" key has never been written. The
							// key is stored, so the bonus is given once at most. A kill that jumps
							// the score from 1490 to 1810 misses the range.
							if(score>=1500 && score <=1800 && !PlayerPrefs.HasKey("LifeAdded"))
							{
								Debug.Log("Life added in player control");
								PlayerPrefs.SetInt("LifeAdded",1);
								PlayerPrefs.SetInt("Life",PlayerPrefs.GetInt("Life")+1);
							}
							
							aliveZombie--;
						}
						
						Destroy(hitInfo.collider.gameObject,2.5f);
						
						// if it is wave1
						
						if(wave1) {
							
							// Advances the killed zombie's lane. For example, with zombieArr1 of
							// length 5, a kill at index1 0 sets isDeath, moves to 1 and activates
							// element 1. At index1 4, the last element, only the second check
							// applies, so that lane stops spawning.
							if(hitInfo.transform.tag=="Zombi-1") {
								
								if(index1!=zombieArr1.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index1++;
									zombieArr1[index1].SetActive(true);
									print("index1:"+index1);
								}
								
								if(index1==zombieArr1.Length-1) {
									zomScript.isDeath=true;
								}
							}
							else if (hitInfo.transform.tag=="Zombi-2") {
								if(index2!=zombieArr2.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index2++;
									zombieArr2[index2].SetActive(true);
									print("index2:"+index2);
								}
								
								if(index2==zombieArr2.Length-1) {
									zomScript.isDeath=true;
								}
							}
							else if (hitInfo.transform.tag=="Zombi-3") {
								if(index3!=zombieArr3.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index3++;
									zombieArr3[index3].SetActive(true); 
									print("index3:"+index3);
								}
								
								if(index3==zombieArr3.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							
						}
						else if(wave2) {
							// In mission 2, the tags Zombi-1, -2, -3 and -5 map to arrays 4, 5, 6
							// and 8.
							if(hitInfo.transform.tag=="Zombi-1") {
								
								if(index4!=zombieArr4.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index4++;
									zombieArr4[index4].SetActive(true);
									print("index4:"+index4);
								}
								
								if(index4==zombieArr4.Length-1) {
									zomScript.isDeath=true;
								}
							}
							else if (hitInfo.transform.tag=="Zombi-2") {
								if(index5!=zombieArr5.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index5++;
									zombieArr5[index5].SetActive(true);
									print("index5:"+index5);
								}
								
								if(index5==zombieArr5.Length-1) {
									zomScript.isDeath=true;
								}
							}
							else if (hitInfo.transform.tag=="Zombi-3") {
								if(index6!=zombieArr6.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index6++;
									zombieArr6[index6].SetActive(true);
									print("index6:"+index6);
								}
								
								if(index6==zombieArr6.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-5") {
								if(index8!=zombieArr8.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index8++;
									zombieArr8[index8].SetActive(true);
									print("index8:"+index8);
								}
								
								if(index8==zombieArr8.Length-1) {
									zomScript.isDeath=true;
								}
							}
						}
						else if(wave3) {
							
							
							
							// Mission 3 maps the tags Zombi-10 to Zombi-13 onto arrays 10 to 13.
							if(hitInfo.transform.tag=="Zombi-10") {
								
								if(index10!=zombieArr10.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index10++;
									zombieArr10[index10].SetActive(true);
									print("index10:"+index10);
								}
								
								if(index10==zombieArr10.Length-1) {
									zomScript.isDeath=true;
								}
							}
							else if (hitInfo.transform.tag=="Zombi-11") {
								if(index11!=zombieArr11.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index11++;
									zombieArr11[index11].SetActive(true);
									print("index11:"+index11);
								}
								
								if(index11==zombieArr11.Length-1) {
									zomScript.isDeath=true;
								}
							}
							else if (hitInfo.transform.tag=="Zombi-12") {
								if(index12!=zombieArr12.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index12++;
									zombieArr12[index12].SetActive(true);
									print("index12:"+index12);
								}
								
								if(index12==zombieArr12.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-13") {
								if(index13!=zombieArr13.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index13++;
									zombieArr13[index13].SetActive(true);
									print("index13:"+index13);
								}
								
								if(index13==zombieArr13.Length-1) {
									zomScript.isDeath=true;
								}
							}
						}
						else if(wave4) {
							
							
							
							// Missions 4 to 8 reuse the tags Zombi-14 to Zombi-18. The active wave
							// flag decides which five arrays they advance; here they map to arrays
							// 14 to 18.
							if(hitInfo.transform.tag=="Zombi-14") {
								
								if(index14!=zombieArr14.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index14++;
									zombieArr14[index14].SetActive(true);
									print("index14:"+index14);
								}
								
								if(index14==zombieArr14.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-15") {
								if(index15!=zombieArr15.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index15++;
									zombieArr15[index15].SetActive(true);
									print("index15:"+index15);
								}
								
								if(index15==zombieArr15.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-16") {
								if(index16!=zombieArr16.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index16++;
									zombieArr16[index16].SetActive(true);
									print("index16:"+index16);
								}
								
								if(index16==zombieArr16.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-17") {
								if(index17!=zombieArr17.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index17++;
									zombieArr17[index17].SetActive(true);
									print("index17:"+index17);
								}
								
								if(index17==zombieArr17.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-18") {
								if(index18!=zombieArr18.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index18++;
									zombieArr18[index18].SetActive(true);
									print("index18:"+index18);
								}
								
								if(index18==zombieArr18.Length-1) {
									zomScript.isDeath=true;
								}
							}
						}
						else if(wave5) {
							
							
							
							// The same tags as mission 4, mapped to arrays 19 to 23.
							if(hitInfo.transform.tag=="Zombi-14") {
								
								if(index19!=zombieArr19.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index19++;
									zombieArr19[index19].SetActive(true);
									print("index19:"+index19);
								}
								
								if(index19==zombieArr19.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-15") {
								if(index20!=zombieArr20.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index20++;
									zombieArr20[index20].SetActive(true);
									print("index20:"+index20);
								}
								
								if(index20==zombieArr20.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-16") {
								if(index21!=zombieArr21.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index21++;
									zombieArr21[index21].SetActive(true);
									print("index21:"+index21);
								}
								
								if(index21==zombieArr21.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-17") {
								if(index22!=zombieArr22.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index22++;
									zombieArr22[index22].SetActive(true);
									print("index22:"+index22);
								}
								
								if(index22==zombieArr22.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-18") {
								if(index23!=zombieArr23.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index23++;
									zombieArr23[index23].SetActive(true);
									print("index23:"+index23);
								}
								
								if(index23==zombieArr23.Length-1) {
									zomScript.isDeath=true;
								}
							}
						}
						else if(wave6) {
							
							
							
							// The same tags, mapped to arrays 24 to 28.
							if(hitInfo.transform.tag=="Zombi-14") {
								
								if(index24!=zombieArr24.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index24++;
									zombieArr24[index24].SetActive(true);
									print("index24:"+index24);
								}
								
								if(index24==zombieArr24.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-15") {
								if(index25!=zombieArr25.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index25++;
									zombieArr25[index25].SetActive(true);
									print("index25:"+index25);
								}
								
								if(index25==zombieArr25.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-16") {
								if(index26!=zombieArr26.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index26++;
									zombieArr26[index26].SetActive(true);
									print("index26:"+index26);
								}
								
								if(index26==zombieArr26.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-17") {
								if(index27!=zombieArr27.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index27++;
									zombieArr27[index27].SetActive(true);
									print("index27:"+index27);
								}
								
								if(index27==zombieArr27.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-18") {
								if(index28!=zombieArr28.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index28++;
									zombieArr28[index28].SetActive(true);
									print("index28:"+index28);
								}
								
								if(index28==zombieArr28.Length-1) {
									zomScript.isDeath=true;
								}
							}
						}
						else if(wave7) {
							
							
							
							// The same tags, mapped to arrays 29 to 33.
							if(hitInfo.transform.tag=="Zombi-14") {
								
								if(index29!=zombieArr29.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index29++;
									zombieArr29[index29].SetActive(true);
									print("index29:"+index29);
								}
								
								if(index29==zombieArr29.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-15") {
								if(index30!=zombieArr30.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index30++;
									zombieArr30[index30].SetActive(true);
									print("index30:"+index30);
								}
								
								if(index30==zombieArr30.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-16") {
								if(index31!=zombieArr31.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index31++;
									zombieArr31[index31].SetActive(true);
									print("index31:"+index31);
								}
								
								if(index31==zombieArr31.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-17") {
								if(index32!=zombieArr32.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index32++;
									zombieArr32[index32].SetActive(true);
									print("index32:"+index32);
								}
								
								if(index32==zombieArr32.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-18") {
								if(index33!=zombieArr33.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index33++;
									zombieArr33[index33].SetActive(true);
									print("index33:"+index33);
								}
								
								if(index33==zombieArr33.Length-1) {
									zomScript.isDeath=true;
								}
							}
						}
						else if(wave8) {
							
							
							
							// The same tags, mapped to arrays 34 to 38.
							if(hitInfo.transform.tag=="Zombi-14") {
								
								if(index34!=zombieArr34.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index34++;
									zombieArr34[index34].SetActive(true);
									print("index34:"+index34);
								}
								
								if(index34==zombieArr34.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-15") {
								if(index35!=zombieArr35.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index35++;
									zombieArr35[index35].SetActive(true);
									print("index35:"+index35);
								}
								
								if(index35==zombieArr35.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-16") {
								if(index36!=zombieArr36.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index36++;
									zombieArr36[index36].SetActive(true);
									print("index36:"+index36);
								}
								
								if(index36==zombieArr36.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-17") {
								if(index37!=zombieArr37.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index37++;
									zombieArr37[index37].SetActive(true);
									print("index37:"+index37);
								}
								
								if(index37==zombieArr37.Length-1) {
									zomScript.isDeath=true;
								}
							}
							
							else if (hitInfo.transform.tag=="Zombi-18") {
								if(index38!=zombieArr38.Length-1 && !zomScript.isDeath ) {
									zomScript.isDeath=true;
									index38++;
									zombieArr38[index38].SetActive(true);
									print("index38:"+index38);
								}
								
								if(index38==zombieArr38.Length-1) {
									zomScript.isDeath=true;
								}
							}
						}
						
						
						
						if(hitInfo.transform.tag=="teraint") {
						}
					}
				}
				
				else if(hitInfo.transform.tag == "car") {
					// Sparks and the metal sound happen at most once per 0.3 seconds while the ray
					// stays on a car.
					if(!metal_shoot) {
						Transform particle=Instantiate(prefabMetalShoot,hitInfo.point, shootRayOrigin.rotation) as Transform;
						
						particle.LookAt(shootRayOrigin.position);
						Destroy(particle.gameObject,0.3f);
						if(PlayerPrefs.GetString("SoundOnOff")=="ON")
						{
							audio.PlayOneShot(metalShoot,1.0f);
						}
						
						metal_shoot=true;
						Invoke("waitForMetalShoot",0.3f);
					}
				}
				
				else {
					// Any other surface gets a dust effect on every call, with no cooldown.
					Transform particle=Instantiate(prefabDustShoot,hitInfo.point, shootRayOrigin.rotation) as Transform;
					particle.LookAt(shootRayOrigin.position);
					Destroy(particle.gameObject,0.3f);
				}
				
			}
			// Counted shot, at most once per 0.2 seconds. It plays the Fire animation and sound,
			// adds one to noOfShoot, clears reload and spawns a muzzle particle that lasts 0.2
			// seconds.
			if(!shoot) {
				gun.animation.Play("Fire");
				
				if(PlayerPrefs.GetString("SoundOnOff")=="ON")
				{
					audio.PlayOneShot(weaponShoot,1.0f);
				}
				noOfShoot++;
				reload=false;
				shoot=true;
				Invoke("waitForShoot",0.2f);
				Transform particle=Instantiate(prefabShoot,gunPosition.position, gunPosition.rotation) as Transform;
				particle.LookAt(gunPosition.position);
				Destroy(particle.gameObject,0.2f);
			} 
		}
		else if(!reload && !gun.animation.IsPlaying("Reload")) {
			// Reached when the count is not below maxBullet or Reload is playing. A reload starts
			// here only if none is flagged and the animation is idle, and it is cleared after 1.5
			// seconds.
			Invoke("waitForReload",1.5f);
			gun.animation.Play("Reload");
			if(PlayerPrefs.GetString("SoundOnOff")=="ON")
			{
				audio.PlayOneShot(weaponReload,1.0f);
			}
			noOfShoot=0;
			reload=true;
		}
	}
	/// <summary>
	/// Each time a collider named "LeftHand" enters this object's trigger, the player loses one
	/// life point.
	/// </summary>
	void OnTriggerEnter (Collider other) {
		if (other.transform.name == "LeftHand") {
			Injured();
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Re-applies the sound preference every frame. The pause block at the end of Update runs
		// later in the same frame and replaces this with mute while paused.
		if(PlayerPrefs.GetString("SoundOnOff")=="OFF")
		{
			audio.volume=0; 							// Sound is off No sound Should be played
			AudioListener.volume = 0;
			audio.mute=true;
		}
		else
		{
			audio.volume=1;
			AudioListener.volume = 1;
			audio.mute=false;
		}

		if(!animation.IsPlaying ("Arms Shoot")) {
			animation.Play ("Arms Idle");
		}
		
		
		// Walking sound: starts the step clip when there is movement input and the source is idle;
		// with no input the clip is detached from the source.
		if(Input.GetAxis("Horizontal")!=0 || Input.GetAxis("Vertical")!=0) {
			if(!audio.isPlaying) {
				audio.clip=walkStep;
				audio.Play();
			}
		}
		else {
			audio.clip=null;
		}
		
		// In the Windows editor the left mouse button fires. Elsewhere, each touch inside rectFire
		// calls Shoot, so two touches in that area call it twice in one frame.
		if(Application.platform == RuntimePlatform.WindowsEditor) {
			if(Input.GetMouseButton (0)  ) {
				if(!animation.IsPlaying ("Arms Shoot")&& !screen_Paused) {
					
					Shoot ();
				}
			}
		}
		else {
			for(int i=0;i<Input.touchCount;i++)
			{
				if(rectFire.Contains(Input.touches[i].position) && Input.touchCount>0 && !screen_Paused) {
					
					Shoot();
				}
			}
		}
		
		Debug.Log("Life: "+life);
		
		// Checked every frame, so while life stays at or below zero a new waitForMissionFailed
		// call is scheduled each frame. Only the first one to run finds the game unpaused and
		// shows the screen.
		if(life<=0) {
			Debug.Log("level is failed calling fuckin ass hole");
			Invoke("waitForMissionFailed",2.3f);
			ButtonListenerScript.lifeResume=false;
		}
		// Mission progression. Switching the flags in the same frame makes each branch run only
		// once. The counters take the next mission's kill count at once, while the move to the
		// next mission happens 2.3 seconds later in a changeWave method. Each transition also
		// creates an object with the AdmobInterstitial component.
		if(aliveZombie<=0 && wave1) {
			Invoke("changeWave2",2.3f);
			wave1=false;
			wave2=true;
			aliveZombie=totalZombie=20;
			new GameObject ("InterstitalAdd").AddComponent("AdmobInterstitial");
			
			Debug.Log("level  one cleared");
		}
		else if(aliveZombie<=0 && wave2) {
			Invoke("changeWave3",2.3f);
			wave2=false;
			wave3=true;
			aliveZombie=totalZombie=20;
			new GameObject ("InterstitalAdd").AddComponent("AdmobInterstitial");
			
			
			Debug.Log("level  two cleared");
		}
		
		else if(aliveZombie<=0 && wave3) {
			Invoke("changeWave4",2.3f);
			wave3=false;
			wave4=true;
			aliveZombie=totalZombie=25;
			new GameObject ("InterstitalAdd").AddComponent("AdmobInterstitial");
		}
		
		else if(aliveZombie<=0 && wave4) {
			Invoke("changeWave5",2.3f);
			wave4=false;
			wave5=true;
			aliveZombie=totalZombie=25;
			new GameObject ("InterstitalAdd").AddComponent("AdmobInterstitial");
		}
		
		else if(aliveZombie<=0 && wave5) {
			Invoke("changeWave6",2.3f);
			wave5=false;
			wave6=true;
			aliveZombie=totalZombie=25;
			new GameObject ("InterstitalAdd").AddComponent("AdmobInterstitial");
		}
		
		else if(aliveZombie<=0 && wave6) {
			Invoke("changeWave7",2.3f);
			wave6=false;
			wave7=true;
			aliveZombie=totalZombie=25;
			new GameObject ("InterstitalAdd").AddComponent("AdmobInterstitial");
		}
		
		else if(aliveZombie<=0 && wave7) {
			Invoke("changeWave8",2.3f);
			wave7=false;
			wave8=true;
			aliveZombie=totalZombie=25;
			new GameObject ("InterstitalAdd").AddComponent("AdmobInterstitial");
		}
		
		else if(aliveZombie<=0 && wave8) {
			// After mission 8 no wave flag stays set, so no branch runs again, and the completion
			// screen follows after 2.3 seconds.
			Invoke("waitForMissionComplete",2.3f);
			wave8=false;
			new GameObject ("InterstitalAdd").AddComponent("AdmobInterstitial");
			
			
		}
		
		
		// Escape toggles the pause menu unless a mission result screen is up. Time.timeScale 0
		// freezes gameplay time, but Update still runs, so Escape can unpause.
		if(Input.GetKeyDown(KeyCode.Escape))
		{ 
			if(!screen_Paused)
			{
				if(!missionScreenPaused)
				{
					
					pauseOption.SetActive(true);
					
					Time.timeScale=0;
					screen_Paused=true;
					fireButton.SetActive(false);
					
					audio.volume = 0;							// Sound is off No sound Should be played
					AudioListener.volume =0; 
					audio.mute=true;
					
				}
				
			}
			else 
			{
				if(!missionScreenPaused)
				{
					pauseOption.SetActive(false);
					
					Time.timeScale=1;
					screen_Paused=false;
					fireButton.SetActive(true);
					
					// Sound comes back only if the preference is "ON".
					if(PlayerPrefs.GetString("SoundOnOff")=="ON")
					{
						audio.volume=1;
						AudioListener.volume = 1;
						audio.mute=false;
					}
					
				}
				
			}
		}
		
		// Keeps audio muted on every paused frame, which overrides the sound preference applied at
		// the top of Update.
		if(screen_Paused) {
			if(!isAddShow)
			{
				isAddShow=true;
			}
			audio.volume = 0;							// Sound is off No sound Should be played
			AudioListener.volume =0; 
			audio.mute=true;
			
		}
		else {
			isAddShow=false;
			if(PlayerPrefs.GetString("SoundOnOff")=="ON")
			{
				audio.volume=1;
				AudioListener.volume = 1;
				audio.mute=false;
			}
		}
	}
	
	/// <summary>
	/// Clears the banner; it is scheduled 3 seconds after each mission starts.
	/// </summary>
	void WaveTextHideFunc() {
		waveText=string.Empty;
	}
	
	/// <summary>
	/// Shows the failure screen once, because later queued calls find screen_Paused already true.
	/// Update forces ButtonListenerScript.lifeResume to false while life is at or below zero. This
	/// method stops time, hides the fire button, mutes audio and sets missionScreenPaused, so
	/// Escape cannot dismiss the screen.
	/// </summary>
	void waitForMissionFailed() {
		if(!screen_Paused && !ButtonListenerScript.lifeResume) {
			Debug.Log("level failed is being called");
			if(!isAddShow)
			{

				new GameObject ("InterstitalAdd").AddComponent("AdmobInterstitial");

				isAddShow=true;
			}	
			Time.timeScale=0;
			missonFailed.SetActive(true);
			
			fireButton.SetActive(false);
			
			screen_Paused=true;
			missionScreenPaused=true;
			
			audio.mute=true;
			audio.volume = 0;							// Sound is off No sound Should be played
			AudioListener.volume =0; 
		}
	}
	
	/// <summary>
	/// Works like the failure path but shows missionComplete, and has no lifeResume check.
	/// </summary>
	void waitForMissionComplete() {
		if(!screen_Paused) {
			if(!isAddShow)
			{
				new GameObject ("InterstitalAdd").AddComponent("AdmobInterstitial");

				isAddShow=true;
			}	
			Time.timeScale=0;
			missionComplete.SetActive(true);
			
			fireButton.SetActive(false);
			
			screen_Paused=true;
			missionScreenPaused=true;
			
			audio.mute=true;
			audio.volume = 0;							// Sound is off No sound Should be played
			AudioListener.volume =0; 
		}
	}
	
	/// <summary>
	/// Starts mission 2, 2.3 seconds after mission 1 is cleared. Update has already set the wave
	/// flag and kill counts. This method resets life to 100, moves the player, picks the
	/// environment, starts the fade-in, shows the banner and activates each of the mission's arrays
	/// at its current index. It records the cleared level once and stores the level reached.
	/// </summary>
	void changeWave2() {
		player.transform.position = secondMissionPosition.position;
		TownShip.gameObject.SetActive(true);
		TerrianShip.gameObject.SetActive(false);
		life=100;
		
		fadeIn2.enabled=true;
		
		waveText="Mission 2";
		
		Invoke("WaveTextHideFunc",3);


		zombieArr4[index4].SetActive(true);
		zombieArr5[index5].SetActive(true);
		zombieArr6[index6].SetActive(true);
		zombieArr8[index8].SetActive(true);
		
		if (!PlayerPrefs.HasKey ("LevelOneCleared")) {
			
			PlayerPrefs.SetInt("LevelOneCleared",1);
		}
		
		
		PlayerPrefs.SetInt ("Level", 2);
	}
	
	/// <summary>
	/// Works like changeWave2, for mission 3 with arrays 10 to 13 and its own fade script.
	/// </summary>
	void changeWave3() {
		player.transform.position = thirdMissionPosition.position;
		TownShip.gameObject.SetActive(true);
		TerrianShip.gameObject.SetActive(false);
		life=100;
		
		fadeIn3.enabled=true;
		
		waveText="Mission 3";
		
		Invoke("WaveTextHideFunc",3);


		zombieArr10[index10].SetActive(true);
		zombieArr11[index11].SetActive(true);
		zombieArr12[index12].SetActive(true);
		zombieArr13[index13].SetActive(true);
		
		if (!PlayerPrefs.HasKey ("LevelTwoCleared")) {
			
			PlayerPrefs.SetInt("LevelTwoCleared",2);
		}
		
		PlayerPrefs.SetInt ("Level", 3);
	}
	
	/// <summary>
	/// Mission 4 switches to the TerrianShip environment; missions 4 to 8 all enable fadeIn4.
	/// </summary>
	void changeWave4() {
		player.transform.position = fourthMissionPosition.position;
		TownShip.gameObject.SetActive(false);
		TerrianShip.gameObject.SetActive(true);
		life=100;
		
		fadeIn4.enabled=true;
		
		waveText="Mission 4";
		
		Invoke("WaveTextHideFunc",3);


		zombieArr14[index14].SetActive(true);
		zombieArr15[index15].SetActive(true);
		zombieArr16[index16].SetActive(true);
		zombieArr17[index17].SetActive(true);
		zombieArr18[index18].SetActive(true);
		
		if (!PlayerPrefs.HasKey ("LevelThreeCleared")) {
			
			PlayerPrefs.SetInt("LevelThreeCleared",3);
		}
		
		PlayerPrefs.SetInt ("Level", 4);
	}
	
	/// <summary>
	/// Works like changeWave4, for mission 5 with arrays 19 to 23.
	/// </summary>
	void changeWave5() {
		player.transform.position = fifthMissionPosition.position;
		Debug.Log("starting 5");
		TownShip.gameObject.SetActive(false);
		TerrianShip.gameObject.SetActive(true);
		life=100;
		
		fadeIn4.enabled=true;
		
		waveText="Mission 5";
		
		Invoke("WaveTextHideFunc",3);
		
		Debug.Log("activating zombies");

		zombieArr19[index19].SetActive(true);
		zombieArr20[index20].SetActive(true);
		zombieArr21[index21].SetActive(true);
		zombieArr22[index22].SetActive(true);
		zombieArr23[index23].SetActive(true);
		
		if (!PlayerPrefs.HasKey ("LevelFourCleared")) {
			
			PlayerPrefs.SetInt("LevelFourCleared",4);
		}
		
		PlayerPrefs.SetInt ("Level", 5);
	}
	
	/// <summary>
	/// Works like changeWave4, for mission 6 with arrays 24 to 28.
	/// </summary>
	void changeWave6() {
		player.transform.position = sixthMissionPosition.position;
		TownShip.gameObject.SetActive(false);
		TerrianShip.gameObject.SetActive(true);
		life=100;
		
		fadeIn4.enabled=true;
		
		waveText="Mission 6";
		
		Invoke("WaveTextHideFunc",3);


		zombieArr24[index24].SetActive(true);
		zombieArr25[index25].SetActive(true);
		zombieArr26[index26].SetActive(true);
		zombieArr27[index27].SetActive(true);
		zombieArr28[index28].SetActive(true);
		
		
		if (!PlayerPrefs.HasKey ("LevelFiveCleared")) {
			
			PlayerPrefs.SetInt("LevelFiveCleared",5);
		}
		
		PlayerPrefs.SetInt ("Level", 6);
	}
	
	/// <summary>
	/// Works like changeWave4, for mission 7 with arrays 29 to 33.
	/// </summary>
	void changeWave7() {
		player.transform.position = seventhMissionPosition.position;
		TownShip.gameObject.SetActive(false);
		TerrianShip.gameObject.SetActive(true);
		life=100;
		
		fadeIn4.enabled=true;
		
		waveText="Mission 7";
		
		Invoke("WaveTextHideFunc",3);


		zombieArr29[index29].SetActive(true);
		zombieArr30[index30].SetActive(true);
		zombieArr31[index31].SetActive(true);
		zombieArr32[index32].SetActive(true);
		zombieArr33[index33].SetActive(true);
		
		
		if (!PlayerPrefs.HasKey ("LevelSixCleared")) {
			
			PlayerPrefs.SetInt("LevelSixCleared",6);
		}
		
		PlayerPrefs.SetInt ("Level", 7);
	}
	
	/// <summary>
	/// The last transition, for mission 8 with arrays 34 to 38. Clearing this mission leads to
	/// waitForMissionComplete instead of another changeWave call.
	/// </summary>
	void changeWave8() {
		player.transform.position = eighthMissionPosition.position;
		TownShip.gameObject.SetActive(false);
		TerrianShip.gameObject.SetActive(true);
		life=100;
		
		fadeIn4.enabled=true;
		
		waveText="Mission 8";
		
		Invoke("WaveTextHideFunc",3);


		zombieArr34[index34].SetActive(true);
		zombieArr35[index35].SetActive(true);
		zombieArr36[index36].SetActive(true);
		zombieArr37[index37].SetActive(true);
		zombieArr38[index38].SetActive(true);
		
		
		
		if (!PlayerPrefs.HasKey ("LevelSevenCleared")) {
			
			PlayerPrefs.SetInt("LevelSevenCleared",7);
		}
		
		PlayerPrefs.SetInt ("Level", 8);
	}
	
	/// <summary>
	/// Called repeatedly by the InvokeRepeating set up in Start. The clip is queued first, then the
	/// source's mute and volume follow the sound preference.
	/// </summary>
	void soundBurningFire() {
		audio.PlayOneShot(burinigFire,0.4f);
		if(PlayerPrefs.GetString("SoundOnOff")=="ON")
		{
			audio.volume=1;
			audio.mute=false;
			AudioListener.volume =1; 
		}
		else
		{
			audio.volume=0;
			audio.mute=true;
			AudioListener.volume =0; 
		}
	}
	
	
	/// <summary>
	/// Ends a reload: empties the count and lets the next reload be triggered.
	/// </summary>
	void waitForReload() {
		noOfShoot=0;
		reload=false;
	}
	
	/// <summary>
	/// Ends the 0.2 second gap between counted shots.
	/// </summary>
	void waitForShoot() {
		shoot=false;	
	}
	
	/// <summary>
	/// Ends the 0.3 second gap between metal hit effects.
	/// </summary>
	void waitForMetalShoot() {
		metal_shoot=false;
	}
	
	/// <summary>
	/// Ends the 0.3 second gap between damage hits, so the next zombie hit can deal damage.
	/// </summary>
	void waitForZombieInjured() {
		zombieInjured=false;
	}
	
}
