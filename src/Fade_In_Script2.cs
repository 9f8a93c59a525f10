/*
 * Overlays the whole screen with a texture whose tint fades from startColor to endColor over
 * duration seconds, counted from Start.
 */
using UnityEngine;

public class Fade_In_Script2 : MonoBehaviour {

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
		// A lower GUI.depth draws on top, so -10 places the overlay above OnGUI output that has a
		// higher depth.
		GUI.depth = -10;
		GUI.color = currentColor;
		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), fadeTexture);
	}
	
	void FixedUpdate(){
		currentColor = Color.Lerp(startColor, endColor, (Time.time - t) / duration);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
