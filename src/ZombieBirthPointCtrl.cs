using UnityEngine;

/// <summary>
/// Spawns one zombie here when the player is more than 40 units away and the previous one is
/// flagged dead. The flag is cleared right after spawning.
/// </summary>
public class ZombieBirthPointCtrl : MonoBehaviour {

	public Rigidbody prefabZombie;//Sets Zombi prefab

	private Rigidbody clone; //Clones The Enemy
	public bool myZombieIsDead = true; //Checks for Death
	void Start () {
		
	}

	void Update () {
		//If the player is far away and my zombie is dead, make a new one and do other things
		if(Vector3.Distance(GameObject.FindWithTag("Player").transform.position,transform.position) > 40f 
		   && myZombieIsDead == true 
		   ) {
			clone = Instantiate(prefabZombie, transform.position, transform.rotation) as Rigidbody;
			ZombiCtrlScript zombie = clone.GetComponent<ZombiCtrlScript>();
			zombie.createPoint = transform;
			myZombieIsDead = false;
		}
	}
}
