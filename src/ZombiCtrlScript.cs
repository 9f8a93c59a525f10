using UnityEngine;

/// <summary>
/// Drives one zombie. It turns toward the player and runs until it is within attackDist, then
/// attacks on a timer. On death it plays a sound once, shows the score popup and hides the object
/// after 3 seconds.
/// </summary>
public class ZombiCtrlScript : MonoBehaviour {

	public Transform player; //Assigns player
	/// <summary>
	/// This is static, so every zombie shares it. The death branch of Update adds one once for each
	/// zombie.
	/// </summary>
	public static int noOfDeath=0; //counts the no of deaths
	public int attackDist = 3; //Distance that the zombie is going to attack
	public float MovementSpeed = 1f; // Sets Zombi movement speed
	public Transform zombiesForDist; //Assings Zombi to this
	public Transform createPoint; // The birth point that spawned this zombie; none for one placed in the scene
	public GameObject zombieModel;
	public int life=100; // Sets life to 100

	public int ShootAk47 = 35; //Number of shoot taken By Ak47
	public int ShootM4 = 52; //Number of shoot taken By M4
	public int ShootMp5 = 25; //Number of shoot taken By Mp5
	public int ShootShotGun = 102; //Number of shoot taken By ShotGun
	public int ShootSnipper = 102; //Number of shoot taken By Snipper

	public Transform blood; // Selects Blood objects
	public Transform endBlood; // Selects EndBlood objects

	public Transform prefabShoot; //Sets Smoke which comes when shot the player
	public Transform prefabBloodShoot; //Sets Blood which comes when shot the player
	private Animator anim; // Call Animator component from Inspector (editor on animations of anim)
	private float deathTimeRotationOfy; // Store the y axis of Zombie at the time of death so that the we don't get change in y axis

	public bool isDeath = false; // checks whether the zombi is dead or not
	public bool isAttack = false; // checks whether the zombi is attacking or not
	private bool attackState = false;
	private float animationSpeed = 1.8f; // Sets animation speed
	public float deathScore = 100f; // Sets deathScore

	public TextMesh zombiedeathscore; // Sets died zombi score
	private bool showScore; // Flag for showing the score

	public AudioClip zombieSound; // sets the sound clip of the zombi
	public AudioClip deathSound1; // sets the sound clip of the death sound 1
	public AudioClip deathSound2; // sets the sound clip of the death sound 2
	public AudioClip childDeathSound; //sets the sound clip of the child death sound
	public static bool deathsound=false; //Assigns death sound to the deathsound
	private bool isDeathSound=false; //Flag for knowing the dead sound is on or off
	/// <summary>
	/// Only "OFF" mutes, so a missing "SoundOnOff" key counts as on and the spawn groan plays at
	/// half volume.
	/// </summary>
	void Start () {
			if(PlayerPrefs.GetString("SoundOnOff") == "OFF") {
				audio.mute = true;
				audio.volume = 0;
				AudioListener.volume = 0;
			}
			else {
				audio.mute = false;
				audio.volume = 1;
				AudioListener.volume = 1;
				audio.PlayOneShot(zombieSound,0.5f);
			}
			//Sets the zombi parameter of all zombis
			if (zombiesForDist.tag =="Zombi-1" || zombiesForDist.tag =="Zombi-10" || zombiesForDist.tag =="Zombi-14") {
					// The tag groups pick speed profiles. A tag outside all three groups keeps the
					// Inspector values. Hit counts are the same in every group.
					animationSpeed = 1.7f;
					MovementSpeed = 1f;
					ShootAk47 = 35;
					ShootM4 = 52;
					ShootMp5 = 25;
					ShootShotGun = 102;
					ShootSnipper = 102;
			}
		else if (zombiesForDist.tag =="Zombi-2" || zombiesForDist.tag =="Zombi-11" || zombiesForDist.tag =="Zombi-13" || zombiesForDist.tag =="Zombi-15" || zombiesForDist.tag =="Zombi-18") {
					animationSpeed = 1f;
					MovementSpeed = 1.8f;
					ShootAk47 = 35;
					ShootM4 = 52;
					ShootMp5 = 25;
					ShootShotGun = 102;
					ShootSnipper = 102;
					
			}
			else if(zombiesForDist.tag == "Zombi-3" || zombiesForDist.tag == "Zombi-5" || zombiesForDist.tag == "Zombi-12" || zombiesForDist.tag == "Zombi-16" || zombiesForDist.tag == "Zombi-17" ) {
					animationSpeed = 1.5f;
					MovementSpeed = 2.6f;
					ShootAk47 = 35;
					ShootM4 = 52;
					ShootMp5 = 25;
					ShootShotGun = 102;
					ShootSnipper = 102;
			}
			// This must be set here because Update uses anim.speed on its first frame.
			anim = GetComponent<Animator> (); // Get the animator component
			anim.speed = animationSpeed;
		}
		
		// Update is called once per frame
		void Update () {

			
			//Sets the sound off or on 
			if(PlayerPrefs.GetString("SoundOnOff") == "OFF") {
				audio.mute = true;
				audio.volume = 0;
				AudioListener.volume = 0;
			}
			else {
				audio.mute = false;
				audio.volume = 1;
				AudioListener.volume = 1;
			}
			// Turns toward the player at a rate of 9 per second, then zeroes pitch and roll so the
			// body stays upright.
			zombiesForDist.rotation = Quaternion.Slerp (zombiesForDist.rotation,Quaternion.LookRotation (player.position - zombiesForDist.position),Time.deltaTime * 9);
			zombiesForDist.eulerAngles = new Vector3 (0,zombiesForDist.eulerAngles.y,0);

			//If zombi is far from player and not attacking then run.
			if(Vector3.Distance(zombiesForDist.position,player.position) > attackDist && isAttack==false) {
				// Local forward is scaled by MovementSpeed and then by deltaTime, for example 2.6
				// × 0.02 s = 0.052 units a frame.
				Vector3 tempRunning = zombiesForDist.TransformDirection(0, 0, MovementSpeed); //To make Zombi move towards player
				rigidbody.MovePosition(rigidbody.position + tempRunning*Time.deltaTime);//by changing the position

				anim.speed=animationSpeed;
				GetComponent<Animator>().SetFloat("attack", 0f, 0f, Time.deltaTime);
				GetComponent<Animator>().SetFloat("walk", 0.2f, 0.2f, Time.deltaTime);//Run animation
			}
			//Else stop and attack
			else if(Vector3.Distance(zombiesForDist.position,player.position) <= attackDist && GetComponent<ZombiCtrlScript>().life > 0)
			{
				Vector3 nextPosition = zombiesForDist.TransformDirection(0, 0,0);
				rigidbody.MovePosition(rigidbody.position + nextPosition*Time.deltaTime);
				anim.speed=1.7f;
				GetComponent<Animator>().SetFloat("walk", 0f, 0f, Time.deltaTime);
				GetComponent<Animator>().SetFloat("attack", 0.2f, 0.2f, Time.deltaTime);//Attack animator
				//Flag for Atacking
				if(attackState == false)
				{
					// attackState stops this from being scheduled again every frame, so the first
					// hit lands 1.5 s after reaching range.
					Invoke("isAttackTrueFunc",1.5f);
					attackState = true;
				}
			}
			//Damrge given to the player and decreasing life of player.
			if(isAttack == true && GetComponent<ZombiCtrlScript>().life > 0)
			{
				anim.speed=1.7f;
				GetComponent<Animator>().SetFloat("walk", 0f, 0f, Time.deltaTime);
				GetComponent<Animator>().SetFloat("attack", 0.2f, 0.2f, Time.deltaTime);
				// Each hit takes 3, so a life of 2 ends at -1.
				if(PlayerCtrl.life > 0f)
				{
					PlayerCtrl.life -= 3f;
				}
	
				PlayerCtrl.isAttack = true;//damage on player
				// Clearing isAttack and invoking again after 1 s keeps hits one second apart while
				// the player stays in reach.
				isAttack =false;
				Invoke("isAttackTrueFunc",1);//controls attack on player every sec
			}
			//If zombi is dead
			if(GetComponent<ZombiCtrlScript>().life <= 0)
			{
				GetComponent<Animator>().SetFloat("walk", 0f, 0f, Time.deltaTime);
				GetComponent<Animator>().SetFloat("attack", 0f, 0f, Time.deltaTime);
				anim.speed=1.4f;
				GetComponent<Animator>().SetFloat("death", 0.2f, 0.2f, Time.deltaTime);//Call deathh animation
				//Play Sound accordingly
				if(isDeathSound == false)
				{
					// Anything but "OFF" plays the death sound, as in Start. isDeathSound keeps
					// this to once per zombie.
					if(PlayerPrefs.GetString("SoundOnOff") != "OFF") {
						if(zombieModel.name == "Jill" || zombieModel.name == "Zombie Prefab" || zombieModel.name == "GirlScout") {
							audio.PlayOneShot(childDeathSound,1);
						}
						else {

							// deathsound is static, so the two clips alternate across all zombies.
							if(deathsound) {
								audio.PlayOneShot(deathSound1,1);
								deathsound = false;
							}
							else {
								audio.PlayOneShot(deathSound2,1);
									deathsound = true;
							}
						}
					}
					isDeathSound = true;
					noOfDeath++;
				}
				//Show death score
				if(showScore == false) {
					// Until hideScore sets showScore, the popup text climbs 0.02 units every
					// frame.
					zombiedeathscore.text = "+" +deathScore;
					zombiedeathscore.transform.Translate(Vector3.up *  0.02f);
					Invoke("hideScore",1.5f);
				}
				
				// A value of 0 means not yet captured. A yaw of exactly 0 is read again each
				// frame, which still gives 0.
				if(deathTimeRotationOfy == 0) {
					deathTimeRotationOfy = zombiesForDist.eulerAngles.y;
				}
				zombiesForDist.rotation = Quaternion.Slerp (zombiesForDist.rotation,Quaternion.LookRotation (player.position - zombiesForDist.position),Time.deltaTime);
				// This overrides the slerp above, so the body keeps the yaw it had at the moment
				// of death.
				zombiesForDist.eulerAngles = new Vector3 (0,deathTimeRotationOfy,0);
				// Speed is zeroed so the MovePosition below leaves the body in place.
				MovementSpeed = 0;
				Vector3 deadPosition = zombiesForDist.TransformDirection(0, 0,MovementSpeed);
				rigidbody.MovePosition(rigidbody.position + deadPosition*Time.deltaTime);
				//After 3 secs hide zombi
				Invoke("hideZombi",3);
			}

			//If the game is paused
			if(PlayerCtrl.screen_Paused) {
				
				// Pause muting wins because it runs after the sound setting applied at the top of
				// Update.
				audio.mute = true;
			}
			else {
				
				audio.mute = false;
			}
		}
		/// <summary>
		/// Called by name through Invoke. It deactivates the object rather than destroying it.
		/// </summary>
		void hideZombi() {
			// Tells the birth point once, so that it can spawn the next zombie.
			if(createPoint != null && gameObject.activeSelf) {
				createPoint.GetComponent<ZombieBirthPointCtrl>().myZombieIsDead = true;
			}
			gameObject.SetActive(false);
		}
		//hide score after 1.5 sec
		void hideScore() {
			// Once showScore is true, the popup block in Update stops running for good.
			zombiedeathscore.text = " ";
			showScore = true;
		}
		/// <summary>
		/// Called by name through Invoke, so renaming it breaks those calls. It also clears
		/// PlayerCtrl.isAttack.
		/// </summary>
		void isAttackTrueFunc()
		{
			// Out of attackDist the attacks stop, and the zombie runs at the player again.
			isAttack = Vector3.Distance(zombiesForDist.position,player.position) <= attackDist;
			attackState = isAttack;
		PlayerCtrl.isAttack =false;
		}
}
