/*
 * Turns the object like a first-person camera, using mouse movement in the Windows editor and the
 * first touch's drag elsewhere. Pitch is clamped and yaw is left free.
 */
using UnityEngine;

public class FPSCamCtrl : MonoBehaviour {

	/// <summary>
	/// These are static, so every instance shares them, and each Start overwrites the
	/// sensitivities.
	/// </summary>
	public static float sensitivityX = 1.0f;
	public static float sensitivityY = 1.0f;
	public static float minY = -50.0f;
	public static float maxY = 40.0f;
	public static float minX = -360.0f;
	public static float maxX = 360.0f;

	private float rotationY = 0.0f;
	private float rotationX = 0.0f;
	// Use this for initialization
	void Start () {

		if(Application.platform == RuntimePlatform.WindowsEditor)
		{
			sensitivityX = 10;
			sensitivityY = 10;
		}
		else
		{
			sensitivityX = 0.7f;
			sensitivityY = 0.7f;
		}
	}
	
	// Update is called once per frame
	void Update () {



		if(Application.platform == RuntimePlatform.WindowsEditor)
		{
			if(!PlayerCtrl.screen_Paused)
			{
				rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
				// Pitch is kept between minY and maxY: from 38, a mouse step of 0.5 times
				// sensitivity 10 gives 43, which is clamped to 40.
				rotationY = Mathf.Clamp(rotationY, minY, maxY);
				
				rotationX += Input.GetAxis("Mouse X")* sensitivityX;
				
				transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
			}
		}
		else
		{
			if(!PlayerCtrl.screen_Paused && Input.touchCount > 0)
			{
				rotationX += Input.GetTouch(0).deltaPosition.x* sensitivityX;
				rotationY +=  Input.GetTouch(0).deltaPosition.y* sensitivityY;
				
				rotationY = Mathf.Clamp(rotationY, minY, maxY);
				transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
			}
		}

	}
}
