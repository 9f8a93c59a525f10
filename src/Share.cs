/*
 * Start looks up the Android share plugin class and the current activity, then readies the daily
 * share counter in PlayerPrefs. CallToSharePlug checks the day again, adds one to the counter and
 * passes three score texts to CallShare, which calls the plugin's static share method. A second
 * path builds a web feed-dialog URL with escaped query values and opens it in the browser. The
 * score is read as a float from "Score", and lives as an int from "Life".
 */
using UnityEngine;

/// <summary>
/// Shares the saved score through an Android plugin. While "SharePressed" is at most 3 after
/// counting, each share also adds one life. The count starts again on each new day ("ShareDay").
/// </summary>
public class Share : MonoBehaviour {
	private const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
	private const string FACEBOOK_URL = "http://www.facebook.com/dialog/feed";
	public string title;
	public string content; 

	/// <summary>
	/// These are static and filled only in Start. CallShare is static too, so calling it before any
	/// Share has run Start finds sharePluginClass null.
	/// </summary>
	private static AndroidJavaClass sharePluginClass;
	private static AndroidJavaClass unityPlayer;
	private static AndroidJavaObject currActivity;

	public ClockScript clockScript;
	void Start () {
		sharePluginClass = new AndroidJavaClass("com.ari.tool.UnityAndroidTool");
		
		if(sharePluginClass == null)
		{
			Debug.Log("sharePluginClass is null");
				}
		else
		{
			Debug.Log("sharePluginClass is not null");
		}
		
		unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		// The activity comes from UnityPlayer's static "currentActivity" field.
		currActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		
		// Creates the counter at 0 on a first run, so later reads and increments start from a
		// known value.
		if(!PlayerPrefs.HasKey("SharePressed")) {
			PlayerPrefs.SetInt ("SharePressed", 0);
		}
		// Compares short date strings, so a date change on clockScript.today zeroes the counter.
		if(PlayerPrefs.GetString("ShareDay") != clockScript.today.ToShortDateString()) {
			PlayerPrefs.SetString ("ShareDay", clockScript.today.ToShortDateString());
			PlayerPrefs.SetInt ("SharePressed", 0);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	private void ShareToFacebook(string linkParameter, string nameParameter, string captionParameter, string descriptionParameter, string pictureParameter, string redirectParameter)
	{
		// Each value goes through EscapeURL so that spaces and the newline in the score text do
		// not break the query string.
		Application.OpenURL (FACEBOOK_URL + "?app_id=" + FACEBOOK_APP_ID
		                     + "&link=" + WWW.EscapeURL(linkParameter)
		                     + "&name=" + WWW.EscapeURL(nameParameter)
		                     + "&caption=" + WWW.EscapeURL(captionParameter)
		                     + "&description=" + WWW.EscapeURL(descriptionParameter)
		                     + "&picture=" + WWW.EscapeURL(pictureParameter)
		                     + "&redirect_uri=" + WWW.EscapeURL(redirectParameter));
	}

	//Calls Facebook sharing
	private void CallFB()
	{
		ShareToFacebook ("https://play.google.com/store/apps/details?id=com.weiseragencies.zombietreknation", "ZombieTreknation" + "Beat me on Zombie TrekNation my score is: \n" + PlayerPrefs.GetFloat("Score"), "ZombieTreknation Game Caption" + "Beat me on Zombie TrekNation my score is: \n" +  PlayerPrefs.GetFloat("Score"), "Have a look at exciting new ZombieTreknation Game" + "Beat me on Zombie TrekNation my score is: \n" +  PlayerPrefs.GetFloat("Score"), string.Empty, "http://www.facebook.com/");
	}
	//Calls SharePlugin
	private void CallToSharePlug()
	{
		// Repeating the day check means a share made after the date changes while the game is
		// running still starts a fresh count.
		if(PlayerPrefs.GetString("ShareDay") != clockScript.today.ToShortDateString()) {
			PlayerPrefs.SetString ("ShareDay", clockScript.today.ToShortDateString());
			PlayerPrefs.SetInt ("SharePressed", 0);
		}
		// The count goes up before the check, so shares 1 to 3 of a day add a life and the fourth
		// onward do not.
		PlayerPrefs.SetInt ("SharePressed", PlayerPrefs.GetInt("SharePressed") + 1);
		Debug.Log ("share plugin called");

		// For example, with the counter at 3 after the increment, the share carries the score as
		// its subject and Life goes up by one. At 4 the subject becomes the fixed "Have a Look"
		// text and no life is added.
		if(clockScript.today.Hour < 24 && PlayerPrefs.GetInt ("SharePressed") <= 3) {
			CallShare("I challenge you to beat me on Zombie TrekNation my score is: \n" + PlayerPrefs.GetFloat("Score"), "I challenge you to beat me on zombie TrekNation my score is: " + PlayerPrefs.GetFloat("Score"), "I challenge you to beat me on Zombie TrekNation my score is: " +  PlayerPrefs.GetFloat("Score") + "\nhttps://play.google.com/store/apps/details?id=com.weiseragencies.zombietreknation" );
			PlayerPrefs.SetInt ("Life", PlayerPrefs.GetInt("Life") + 1);
		}
		else {
			CallShare("I challenge you to beat me on Zombie TrekNation my score is: \n" + PlayerPrefs.GetFloat("Score"), "Have a Look At Zombie TrekNation", "I challenge you to beat me on Zombie TrekNation my score is: " +  PlayerPrefs.GetFloat("Score") + "\nhttps://play.google.com/store/apps/details?id=com.weiseragencies.zombietreknation" );

		}
	}
	
	//Plugin call
	
	public static void CallShare(string handline, string subject, string text)
	{
		Debug.Log ("share call start");
		// CallStatic calls the Java static method "share" with the three strings in order.
		sharePluginClass.CallStatic ("share", handline, subject, text);

		Debug.Log ("share call end");

	}
}
