using UnityEngine;

/// <summary>
/// Panel closed by its OK button. It only deactivates itself.
/// </summary>
public class NoLifePannel : MonoBehaviour
{
		void Start ()
		{
	
		}
	
		void Update ()
		{
	
		}
	//If Pressed off it off
		public void OkButton()
		{
			gameObject.SetActive (false);
		}
}
