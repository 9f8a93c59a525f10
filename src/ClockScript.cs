using UnityEngine;

/// <summary>
/// Holds the local date and time in today, kept current each frame. Share reads its date.
/// </summary>
public class ClockScript : MonoBehaviour {

	public System.DateTime today = System.DateTime.Now;

	void Update () {
		today = System.DateTime.Now;
	}
}
