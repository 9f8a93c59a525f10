/*
 * Moves the object each frame through its CharacterController, from the horizontal and vertical
 * input axes, relative to the way it faces.
 */
using UnityEngine;

public class FPSPlayerCtrl : MonoBehaviour {

	public float speed = 3.0f;
	private Vector3 moveVector;
	
	// Update is called once per frame
	void Update () {

		CharacterController controller = GetComponent<CharacterController>();
		
		moveVector = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
		moveVector = transform.TransformDirection(moveVector);
		moveVector *= speed;
		// SimpleMove takes a speed in units per second, ignores the y part and applies gravity
		// itself.
		controller.SimpleMove(moveVector);

	}
}
