/*
 * Handles clicks for both menu and in-game buttons, and keeps the sound setting in step with
 * PlayerPrefs. OnClick picks an action from the name of buttonClicked. The sound buttons only
 * write the "SoundOnOff" key, and Start and Update read that key back to swap the on/off buttons
 * and set the volume in scene 0. Gameplay branches reset PlayerCtrl's static fields before loading
 * scene 1, because statics keep their values across scene loads. Pause state lives in two separate
 * static flags, PlayerCtrl.screen_Paused and PatrolBehavior.screen_Paused, which different
 * branches check and clear.
 */
using UnityEngine;

public class ButtonListenerScript : MonoBehaviour
{
    /// <summary>
    /// Its name, not its identity, picks the branch in OnClick, so the same script can sit on many
    /// buttons, each with its own name.
    /// </summary>
    public GameObject buttonClicked;
    /// <summary>
    /// Whatever each branch shows or hides alongside the clicked button: the partner sound button,
    /// the pause panel, or the panel closed on resume, restart or spending a life.
    /// </summary>
    public GameObject secondGameObj;
    /// <summary>
    /// Hidden while the game is paused and shown again by the branches that resume or restart play.
    /// </summary>
    public GameObject liveMenuORfireButton;
    public GameObject soundOnBtn;
    public GameObject soundOffBtn;
    /// <summary>
    /// Set true when a stored life is spent in the "uselife" branch and cleared by RestetLife;
    /// being static, it is one value shared by every instance and kept across scene loads.
    /// </summary>
    public static bool lifeResume;
    public GameObject levelSelection;
    public GameObject storePanel;
    public GameObject mainMenu;
    public GameObject noLifePanel;



    // Use this for initialization
    void Start()
    {
        // Any stored value other than "OFF", including no value at all, counts as ON, and the else
        // branch writes "ON" back, so after Start the key holds one of the two words.
        if (PlayerPrefs.GetString("SoundOnOff") == "OFF")
        {
            PlayerPrefs.SetString("SoundOnOff", "OFF");
            // The buttons and volume are only set in scene 0, the scene the "menu" branch loads;
            // in other scenes Start only writes the key back.
            if (Application.loadedLevel == 0)
            {
                soundOnBtn.SetActive(false);
                soundOffBtn.SetActive(true);
                // Both the component's own AudioSource and the global AudioListener are silenced,
                // so every sound in the scene goes quiet, not just this object's.
                audio.mute = true;
                audio.volume = 0.0f;
                AudioListener.volume = 0.0f;                
            }
        }
        else
        {
            PlayerPrefs.SetString("SoundOnOff", "ON");
            if (Application.loadedLevel == 0)
            {
                soundOnBtn.SetActive(true);
                soundOffBtn.SetActive(false);
                audio.mute = false;
                audio.volume = 1.0f;
                AudioListener.volume = 1.0f;
            }
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        // Repeats Start every frame, which is how a sound-button click takes effect: OnClick only
        // writes the key, and the next Update swaps the buttons and sets the volume.
        if (PlayerPrefs.GetString("SoundOnOff") == "OFF")
        {
            PlayerPrefs.SetString("SoundOnOff", "OFF");
            if (Application.loadedLevel == 0)
            {
                soundOnBtn.SetActive(false);
                soundOffBtn.SetActive(true);
                audio.mute = true;
                audio.volume = 0.0f;
                AudioListener.volume = 0.0f;
            }
        }
        else
        {
            PlayerPrefs.SetString("SoundOnOff", "ON");
            if (Application.loadedLevel == 0)
            {
                soundOnBtn.SetActive(true);
                soundOffBtn.SetActive(false);
                audio.mute = false;
                audio.volume = 1.0f;
                AudioListener.volume = 1.0f;
            }
        }
    }

    void OnClick()
    {
        // Play and the sound buttons are ignored while PatrolBehavior.screen_Paused is set; the
        // pause branch checks PlayerCtrl.screen_Paused instead, which is a separate flag.
        if(buttonClicked.name == "play")
        {
            if (!PatrolBehavior.screen_Paused)
            {
                levelSelection.SetActive(true);
                mainMenu.SetActive(false);
            }
           
        }

        else if (buttonClicked.name == "soundOn")
        {
            if (!PatrolBehavior.screen_Paused)
            {
                // Clicking the "soundOn" button turns sound off: it hides itself, shows its
                // partner and stores "OFF", and Update then mutes. The "soundOff" branch below
                // mirrors this.
                buttonClicked.SetActive(false);
                secondGameObj.SetActive(true);
                PlayerPrefs.SetString("SoundOnOff", "OFF");
            }         

        }

        else if (buttonClicked.name == "soundOff")
        {
            if (!PatrolBehavior.screen_Paused)
            {
                buttonClicked.SetActive(false);
                secondGameObj.SetActive(true);
                PlayerPrefs.SetString("SoundOnOff", "ON");
            }        
        }

        else if (buttonClicked.name == "pause")
        {
            if (!PlayerCtrl.screen_Paused)
            {
                // Creates a new GameObject and adds a component by its type name; the name is
                // resolved at run time, so a renamed class is not caught when compiling.
                new GameObject("InterstitalAdd").AddComponent("AdmobInterstitial");

                // A timeScale of 0 stops time-scaled motion and FixedUpdate. The flag also stops
                // FPSCamCtrl from turning the camera, since mouse and touch input still arrive
                // while time is frozen.
                Time.timeScale = 0;
                PlayerCtrl.screen_Paused = true;
                secondGameObj.SetActive(true);
                liveMenuORfireButton.SetActive(false);               
            }
            else
            {
                // A second click on pause undoes it: time runs again, the panel closes and the
                // hidden control returns.
                Time.timeScale = 1;
                PlayerCtrl.screen_Paused = false;
                secondGameObj.SetActive(false);
                liveMenuORfireButton.SetActive(true);
            }
        }

        else if (buttonClicked.name == "resume")
        {
            // Clears both pause flags, so the play and sound buttons, which check PatrolBehavior's
            // flag, respond again.
            Time.timeScale = 1;
            PatrolBehavior.screen_Paused = false;
            PlayerCtrl.screen_Paused = false;
            secondGameObj.SetActive(false);
            liveMenuORfireButton.SetActive(true);            
        }

        else if (buttonClicked.name == "no")
        {
            Time.timeScale = 1;            
            PatrolBehavior.screen_Paused = false;
            PlayerCtrl.screen_Paused = false;
            secondGameObj.SetActive(false);    
            liveMenuORfireButton.SetActive(true);
            // When PatrolBehavior.lastState is set, sound is turned back on, both in the stored
            // setting and on this object's AudioSource.
            if (PatrolBehavior.lastState)
            {
                PlayerPrefs.SetString("SoundOnOff", "ON");
                audio.mute = false;
            }           
        }

        else if(buttonClicked.name == "restart")
        {
            // Static fields keep their values across scene loads, so the whole run state is reset
            // before scene 1 loads. Only wave1 is set, so restart begins at the first wave
            // whichever level was being played.
            PlayerCtrl.life = 100.0f;
            PlayerCtrl.aliveZombie = PlayerCtrl.totalZombie;
            PlayerCtrl.noOfShoot = 0;
            PlayerCtrl.score = 0.0f;
            PlayerCtrl.screen_Paused = false;
            liveMenuORfireButton.SetActive(true);
            PlayerCtrl.isAttack = false;
            PlayerCtrl.missionScreenPaused = false;
             
            PlayerCtrl.wave1 = true;
            PlayerCtrl.wave2 = false;
            PlayerCtrl.wave3 = false;
            PlayerCtrl.wave4 = false;
            PlayerCtrl.wave5 = false;
            PlayerCtrl.wave6 = false;
            PlayerCtrl.wave7 = false;
            PlayerCtrl.wave8 = false;
            // timeScale is global and is not reset by loading a scene, so it is set back to 1
            // here; otherwise the new scene would start frozen after a pause.
            Time.timeScale = 1;
            secondGameObj.SetActive(false);
            Application.LoadLevel(1);

            Debug.Log("restarttttt");
        }

        else if (buttonClicked.name == "menu")
        {
            Time.timeScale = 1;
            secondGameObj.SetActive(false);
            // As with restart, time is unfrozen above before scene 0 loads.
            Application.LoadLevel(0);
        }

        else if(buttonClicked.name == "retry")
        {
            // Replays the level stored under "Level" by LevelSelection. A value from 1 to 8 picks
            // which wave flag is set; for example, Level 3 sets only wave3 before loading scene 1.
            // Any other value, such as a key never written, matches no block, and the click does
            // nothing.
            if (PlayerPrefs.GetInt("Level") == 1)
            {
                PlayerCtrl.life = 100.0f;
                PlayerCtrl.aliveZombie = PlayerCtrl.totalZombie;
                PlayerCtrl.noOfShoot = 0;
                PlayerCtrl.score = 0.0f;
                PlayerCtrl.screen_Paused = false;
                liveMenuORfireButton.SetActive(true);
                PlayerCtrl.isAttack = false;
                PlayerCtrl.missionScreenPaused = false;

                PlayerCtrl.wave1 = true;
                PlayerCtrl.wave2 = false;
                PlayerCtrl.wave3 = false;
                PlayerCtrl.wave4 = false;
                PlayerCtrl.wave5 = false;
                PlayerCtrl.wave6 = false;
                PlayerCtrl.wave7 = false;
                PlayerCtrl.wave8 = false;
                Time.timeScale = 1;
                secondGameObj.SetActive(false);
                Application.LoadLevel(1);
            }

            if (PlayerPrefs.GetInt("Level") == 2)
            {
                PlayerCtrl.life = 100.0f;
                PlayerCtrl.aliveZombie = PlayerCtrl.totalZombie;
                PlayerCtrl.noOfShoot = 0;
                PlayerCtrl.score = 0.0f;
                PlayerCtrl.screen_Paused = false;
                liveMenuORfireButton.SetActive(true);
                PlayerCtrl.isAttack = false;
                PlayerCtrl.missionScreenPaused = false;

                PlayerCtrl.wave1 = false;
                PlayerCtrl.wave2 = true;
                PlayerCtrl.wave3 = false;
                PlayerCtrl.wave4 = false;
                PlayerCtrl.wave5 = false;
                PlayerCtrl.wave6 = false;
                PlayerCtrl.wave7 = false;
                PlayerCtrl.wave8 = false;
                Time.timeScale = 1;
                secondGameObj.SetActive(false);
                Application.LoadLevel(1);
            }

            if (PlayerPrefs.GetInt("Level") == 3)
            {
                PlayerCtrl.life = 100.0f;
                PlayerCtrl.aliveZombie = PlayerCtrl.totalZombie;
                PlayerCtrl.noOfShoot = 0;
                PlayerCtrl.score = 0.0f;
                PlayerCtrl.screen_Paused = false;
                liveMenuORfireButton.SetActive(true);
                PlayerCtrl.isAttack = false;
                PlayerCtrl.missionScreenPaused = false;

                PlayerCtrl.wave1 = false;
                PlayerCtrl.wave2 = false;
                PlayerCtrl.wave3 = true;
                PlayerCtrl.wave4 = false;
                PlayerCtrl.wave5 = false;
                PlayerCtrl.wave6 = false;
                PlayerCtrl.wave7 = false;
                PlayerCtrl.wave8 = false;
                Time.timeScale = 1;
                secondGameObj.SetActive(false);
                Application.LoadLevel(1);
            }

            if (PlayerPrefs.GetInt("Level") == 4)
            {
                PlayerCtrl.life = 100.0f;
                PlayerCtrl.aliveZombie = PlayerCtrl.totalZombie;
                PlayerCtrl.noOfShoot = 0;
                PlayerCtrl.score = 0.0f;
                PlayerCtrl.screen_Paused = false;
                liveMenuORfireButton.SetActive(true);
                PlayerCtrl.isAttack = false;
                PlayerCtrl.missionScreenPaused = false;

                PlayerCtrl.wave1 = false;
                PlayerCtrl.wave2 = false;
                PlayerCtrl.wave3 = false;
                PlayerCtrl.wave4 = true;
                PlayerCtrl.wave5 = false;
                PlayerCtrl.wave6 = false;
                PlayerCtrl.wave7 = false;
                PlayerCtrl.wave8 = false;
                Time.timeScale = 1;
                secondGameObj.SetActive(false);
                Application.LoadLevel(1);
            }

            if (PlayerPrefs.GetInt("Level") == 5)
            {
                PlayerCtrl.life = 100.0f;
                PlayerCtrl.aliveZombie = PlayerCtrl.totalZombie;
                PlayerCtrl.noOfShoot = 0;
                PlayerCtrl.score = 0.0f;
                PlayerCtrl.screen_Paused = false;
                liveMenuORfireButton.SetActive(true);
                PlayerCtrl.isAttack = false;
                PlayerCtrl.missionScreenPaused = false;

                PlayerCtrl.wave1 = false;
                PlayerCtrl.wave2 = false;
                PlayerCtrl.wave3 = false;
                PlayerCtrl.wave4 = false;
                PlayerCtrl.wave5 = true;
                PlayerCtrl.wave6 = false;
                PlayerCtrl.wave7 = false;
                PlayerCtrl.wave8 = false;
                Time.timeScale = 1;
                secondGameObj.SetActive(false);
                Application.LoadLevel(1);
            }

            if (PlayerPrefs.GetInt("Level") == 6)
            {
                PlayerCtrl.life = 100.0f;
                PlayerCtrl.aliveZombie = PlayerCtrl.totalZombie;
                PlayerCtrl.noOfShoot = 0;
                PlayerCtrl.score = 0.0f;
                PlayerCtrl.screen_Paused = false;
                liveMenuORfireButton.SetActive(true);
                PlayerCtrl.isAttack = false;
                PlayerCtrl.missionScreenPaused = false;

                PlayerCtrl.wave1 = false;
                PlayerCtrl.wave2 = false;
                PlayerCtrl.wave3 = false;
                PlayerCtrl.wave4 = false;
                PlayerCtrl.wave5 = false;
                PlayerCtrl.wave6 = true;
                PlayerCtrl.wave7 = false;
                PlayerCtrl.wave8 = false;
                Time.timeScale = 1;
                secondGameObj.SetActive(false);
                Application.LoadLevel(1);
            }

            if (PlayerPrefs.GetInt("Level") == 7)
            {
                PlayerCtrl.life = 100.0f;
                PlayerCtrl.aliveZombie = PlayerCtrl.totalZombie;
                PlayerCtrl.noOfShoot = 0;
                PlayerCtrl.score = 0.0f;
                PlayerCtrl.screen_Paused = false;
                liveMenuORfireButton.SetActive(true);
                PlayerCtrl.isAttack = false;
                PlayerCtrl.missionScreenPaused = false;

                PlayerCtrl.wave1 = false;
                PlayerCtrl.wave2 = false;
                PlayerCtrl.wave3 = false;
                PlayerCtrl.wave4 = false;
                PlayerCtrl.wave5 = false;
                PlayerCtrl.wave6 = false;
                PlayerCtrl.wave7 = true;
                PlayerCtrl.wave8 = false;
                Time.timeScale = 1;
                secondGameObj.SetActive(false);
                Application.LoadLevel(1);
            }

            if (PlayerPrefs.GetInt("Level") == 8)
            {
                PlayerCtrl.life = 100.0f;
                PlayerCtrl.aliveZombie = PlayerCtrl.totalZombie;
                PlayerCtrl.noOfShoot = 0;
                PlayerCtrl.score = 0.0f;
                PlayerCtrl.screen_Paused = false;
                liveMenuORfireButton.SetActive(true);
                PlayerCtrl.isAttack = false;
                PlayerCtrl.missionScreenPaused = false;

                PlayerCtrl.wave1 = false;
                PlayerCtrl.wave2 = false;
                PlayerCtrl.wave3 = false;
                PlayerCtrl.wave4 = false;
                PlayerCtrl.wave5 = false;
                PlayerCtrl.wave6 = false;
                PlayerCtrl.wave7 = false;
                PlayerCtrl.wave8 = true;
                Time.timeScale = 1;
                secondGameObj.SetActive(false);
                Application.LoadLevel(1);
            }
        }

        else if (buttonClicked.name == "yes")
        {
            // Application.Quit has no effect while running in the editor.
            Application.Quit();
        }

        else if (buttonClicked.name == "share")
        {            
            // Finds the object named "Share" and sends it the "CallFB" message; by default Unity
            // reports an error when no method of that name receives it.
            GameObject.Find("Share").SendMessage("CallFB");
        }

        else if (buttonClicked.name == "more")
        {
            // Opens a fixed URL outside the game.
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Games&hl=en");
        }

        else if(buttonClicked.name == "store")
        {
            Debug.Log("Store button is clicked");
            // Swaps the main menu for the store panel; nothing is saved.
            mainMenu.SetActive(false);
            storePanel.SetActive(true);
        }

        else if(buttonClicked.name == "uselife")
        {
            Debug.Log("Life button is clicked");
            // A life is spent only when the stored "Life" count is above zero; the count is read
            // and written back one lower, e.g. 3 becomes 2. With none left, noLifePanel is shown
            // and nothing else changes.
            if(PlayerPrefs.GetInt("Life") > 0)
            {
                Time.timeScale = 1;
                PlayerCtrl.life = 100.0f;
                secondGameObj.SetActive(false);
                PlayerCtrl.screen_Paused = false;
                PlayerCtrl.missionScreenPaused = false;
                mainMenu.SetActive(false);
                liveMenuORfireButton.SetActive(true);
               
                PlayerPrefs.SetInt("Life", PlayerPrefs.GetInt("Life") - 1);              

                // Sound is restored directly on the AudioSource and AudioListener without touching
                // the "SoundOnOff" key, so a stored OFF setting is applied again whenever scene 0
                // runs Update.
                audio.volume = 1.0f;
                AudioListener.volume = 1.0f;
                audio.mute = false;
                lifeResume = true;
            }
            else
            {
                noLifePanel.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Clears lifeResume, undoing the flag the "uselife" branch sets.
    /// </summary>
    private void RestetLife()
    {
        lifeResume = false;
        Debug.Log("life come to relief");
    }
}
