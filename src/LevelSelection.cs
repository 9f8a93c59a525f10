/*
 * Runs the level-select panel. On Start it shows the saved score, locks levels two to eight, then
 * unlocks each level whose own cleared key holds the expected number. Each level button resets
 * PlayerCtrl's static run state, sets the one wave flag for that level, loads scene 1 and stores
 * the level number under "Level". The retry button in ButtonListenerScript reads that number to
 * replay the same level. BackButton swaps this panel back to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour
{
    public GameObject levelPanel;
    public GameObject mainMenu;
    public GameObject showCactusBtn;

    /// <summary>
    /// Each pairs with the Lock button of the same number below: a locked level has its button
    /// disabled and its lock shown. Level one has no pair and is never locked.
    /// </summary>
    public Button levelTwoButton;
    public Button levelThreeButton;
    public Button levelFourButton;
    public Button levelFiveButton;
    public Button levelSixButton;
    public Button levelSevenButton;
    public Button levelEightButton;

    public Button levelTwoButtonLock;
    public Button levelThreeButtonLock;
    public Button levelFourButtonLock;
    public Button levelFiveButtonLock;
    public Button levelSixButtonLock;
    public Button levelSevenButtonLock;
    public Button levelEightButtonLock;

    /// <summary>
    /// Shows the float stored under "Score", which reads as 0 when nothing has been stored.
    /// </summary>
    public Text scoreTotal;

    // Use this for initialization
    void Start()
    {
        scoreTotal.text = "Score: " + PlayerPrefs.GetFloat("Score");

        // Every level from two up starts locked, so a level stays locked unless its own check
        // below passes.
        levelTwoButton.interactable = false;
        levelTwoButtonLock.gameObject.SetActive(true);

        levelThreeButton.interactable = false;
        levelThreeButtonLock.gameObject.SetActive(true);

        levelFourButton.interactable = false;
        levelFourButtonLock.gameObject.SetActive(true);

        levelFiveButton.interactable = false;
        levelFiveButtonLock.gameObject.SetActive(true);

        levelSixButton.interactable = false;
        levelSixButtonLock.gameObject.SetActive(true);

        levelSevenButton.interactable = false;
        levelSevenButtonLock.gameObject.SetActive(true);

        levelEightButton.interactable = false;
        levelEightButtonLock.gameObject.SetActive(true);

        // Each level is unlocked only by its own key holding the number of the level just cleared:
        // LevelTwoCleared must equal 2, not 1. The checks are independent, so level four opens
        // when LevelThreeCleared is 3, even if LevelTwoCleared is unset.
        if (PlayerPrefs.GetInt("LevelOneCleared") == 1)
        {
            levelTwoButton.interactable = true;
            levelTwoButtonLock.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt("LevelTwoCleared") == 2)
        {
            levelThreeButton.interactable = true;
            levelThreeButtonLock.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt("LevelThreeCleared") == 3)
        {
            levelFourButton.interactable = true;
            levelFourButtonLock.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt("LevelFourCleared") == 4)
        {
            levelFiveButton.interactable = true;
            levelFiveButtonLock.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt("LevelFiveCleared") == 5)
        {
            levelSixButton.interactable = true;
            levelSixButtonLock.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt("LevelSixCleared") == 6)
        {
            levelSevenButton.interactable = true;
            levelSevenButtonLock.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt("LevelSevenCleared") == 7)
        {
            levelEightButton.interactable = true;
            levelEightButtonLock.gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Only swaps panels; no saved state changes.
    /// </summary>
    public void BackButton()
    {
        levelPanel.SetActive(false);
        mainMenu.SetActive(true);
    }

    public void showCactus()
    {
        // Opens a fixed URL outside the game.
        Application.OpenURL("https://www.sponsor-site.example/");
    }

    /// <summary>
    /// Same reset as the restart branch in ButtonListenerScript: statics survive scene loads, so
    /// life, the alive count, shots, score and both pause flags are put back before scene 1 loads.
    /// </summary>
    public void LevelButtonOne()
    {
        PlayerCtrl.life = 100.0f;
        PlayerCtrl.aliveZombie = PlayerCtrl.totalZombie;
        PlayerCtrl.noOfShoot = 0;
        PlayerCtrl.score = 0.0f;
        PlayerCtrl.screen_Paused = false;
        PlayerCtrl.isAttack = false;
        PlayerCtrl.missionScreenPaused = false;

        // Exactly one wave flag is true, and its number matches the level. Scene 1 is loaded for
        // every level, and this flag is the only value that differs between the eight buttons'
        // resets.
        PlayerCtrl.wave1 = true;
        PlayerCtrl.wave2 = false;
        PlayerCtrl.wave3 = false;
        PlayerCtrl.wave4 = false;
        PlayerCtrl.wave5 = false;
        PlayerCtrl.wave6 = false;
        PlayerCtrl.wave7 = false;
        PlayerCtrl.wave8 = false;

        Application.LoadLevel(1);
        // Stored so the retry button can replay this level; the value must stay within 1 to 8 to
        // match one of retry's branches.
        PlayerPrefs.SetInt("Level", 1);
    }

    /// <summary>
    /// Identical to LevelButtonOne except that wave2 is set and Level is stored as 2. The buttons
    /// below follow the same pattern with their own number, so a new level would need its own wave
    /// flag, retry branch and lock check.
    /// </summary>
    public void LevelButtonTwo()
    {
        PlayerCtrl.life = 100.0f;
        PlayerCtrl.aliveZombie = PlayerCtrl.totalZombie;
        PlayerCtrl.noOfShoot = 0;
        PlayerCtrl.score = 0.0f;
        PlayerCtrl.screen_Paused = false;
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

        Application.LoadLevel(1);
        PlayerPrefs.SetInt("Level", 2);
    }

    public void LevelButtonThree()
    {
        PlayerCtrl.life = 100.0f;
        PlayerCtrl.aliveZombie = PlayerCtrl.totalZombie;
        PlayerCtrl.noOfShoot = 0;
        PlayerCtrl.score = 0.0f;
        PlayerCtrl.screen_Paused = false;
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

        Application.LoadLevel(1);
        PlayerPrefs.SetInt("Level", 3);
    }

    public void LevelButtonFour()
    {
        PlayerCtrl.life = 100.0f;
        PlayerCtrl.aliveZombie = PlayerCtrl.totalZombie;
        PlayerCtrl.noOfShoot = 0;
        PlayerCtrl.score = 0.0f;
        PlayerCtrl.screen_Paused = false;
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

        Application.LoadLevel(1);
        PlayerPrefs.SetInt("Level", 4);
    }

    /// <summary>
    /// Sets wave5 and stores Level 5; this level opens once LevelFourCleared holds 4.
    /// </summary>
    public void LevelButtonFive()
    {
        PlayerCtrl.life = 100.0f;
        PlayerCtrl.aliveZombie = PlayerCtrl.totalZombie;
        PlayerCtrl.noOfShoot = 0;
        PlayerCtrl.score = 0.0f;
        PlayerCtrl.screen_Paused = false;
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

        Application.LoadLevel(1);
        PlayerPrefs.SetInt("Level", 5);
    }

    public void LevelButtonSix()
    {
        PlayerCtrl.life = 100.0f;
        PlayerCtrl.aliveZombie = PlayerCtrl.totalZombie;
        PlayerCtrl.noOfShoot = 0;
        PlayerCtrl.score = 0.0f;
        PlayerCtrl.screen_Paused = false;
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

        Application.LoadLevel(1);
        PlayerPrefs.SetInt("Level", 6);
    }

    public void LevelButtonSeven()
    {
        PlayerCtrl.life = 100.0f;
        PlayerCtrl.aliveZombie = PlayerCtrl.totalZombie;
        PlayerCtrl.noOfShoot = 0;
        PlayerCtrl.score = 0.0f;
        PlayerCtrl.screen_Paused = false;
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

        Application.LoadLevel(1);
        PlayerPrefs.SetInt("Level", 7);
    }

    /// <summary>
    /// The last level sets wave8 and stores Level 8, the highest value the retry branch handles.
    /// </summary>
    public void LevelButtonEight()
    {
        PlayerCtrl.life = 100.0f;
        PlayerCtrl.aliveZombie = PlayerCtrl.totalZombie;
        PlayerCtrl.noOfShoot = 0;
        PlayerCtrl.score = 0.0f;
        PlayerCtrl.screen_Paused = false;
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

        Application.LoadLevel(1);
        PlayerPrefs.SetInt("Level", 8);
    }
}
