/*
 * Draws a full-screen texture tinted from startColor to endColor over duration seconds, by default
 * fading from opaque black to clear.
 */
using UnityEngine;

public class Fade_In_Script1 : MonoBehaviour {

	public Texture fadeTexture;
	public Color startColor = new Color(0,0,0,1.0f);
	public Color endColor = new Color(0,0,0,0.0f);
	public float duration = 3.0f;
	private float t;
	private Color currentColor;
	// Use this for initialization
	void Start () {
		t = Time.time;
		currentColor = startColor;
	}
	
	void OnGUI(){
		GUI.depth = -10;
		GUI.color = currentColor;

		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), fadeTexture);
	}

	void FixedUpdate(){
		// Color.Lerp clamps its factor to 0..1: with duration 3, alpha is 0.5 after 1.5 s and
		// stays at endColor from 3 s on.
		currentColor = Color.Lerp(startColor, endColor, (Time.time - t) / duration);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
