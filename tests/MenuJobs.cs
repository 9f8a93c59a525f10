/*
 * Drives the first scene's menu through text commands and checks each of its jobs against saved
 * settings, scene objects and static player state. Each test first sets any saved keys or fields
 * it needs. It then runs clicks, key presses or waits and asserts on what appeared, vanished or
 * changed. Some tests end by starting a level, to see the menu's choice take effect in play.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each job of the menu (scene 0), run through the example's commands.
public class MenuJobs : Play {

	[Fact]
	public void SoundButtonsToggleTheSavedSettingAndTheSound () {
		// One click saves OFF, swaps the button for its counterpart, mutes the play source and
		// sets listener volume to zero; the other click reverses every one of these.
		Run("click soundOn");
		Assert.Equal("OFF", PlayerPrefs.GetString("SoundOnOff"));
		Assert.Null(Find("soundOn"));
		Assert.True(Get<AudioSource>("play").mute);
		Assert.Equal(0f, AudioListener.volume);
		Run("click soundOff");
		Assert.Equal("ON", PlayerPrefs.GetString("SoundOnOff"));
		Assert.Null(Find("soundOff"));
		Assert.False(Get<AudioSource>("play").mute);
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void PlayOpensTheLevelPanelWithTheScoreAndTheLocks () {
		// A saved score of 250 must read "Score: 250", and clearing level one unlocks level2 only,
		// so level3 keeps its lock.
		PlayerPrefs.SetFloat("Score", 250);
		PlayerPrefs.SetInt("LevelOneCleared", 1);
		Run("click play");
		Assert.Null(Find("play"));
		Assert.Equal("Score: 250", Get<Text>("score").text);
		Assert.True(Get<Button>("level2").interactable);
		Assert.Null(Find("lock2"));
		Assert.False(Get<Button>("level3").interactable);
		Assert.NotNull(Find("lock3"));
		Run("click back");
		Assert.Null(Find("levelPanel"));
		Assert.NotNull(Find("play"));
	}

	[Fact]
	public void LevelButtonResetsTheRunAndLoadsItsWaveUnlessLocked () {
		// The key holds 2, so level3 opens but level4 stays locked, and clicking level4 leaves
		// scene 0 loaded.
		PlayerPrefs.SetInt("LevelTwoCleared", 2);
		PlayerCtrl.life = 5;
		PlayerCtrl.score = 300;
		Run("click play", "click level4");
		Assert.Equal(0, Application.loadedLevel);
		// Opening level3 loads scene 1, saves 3 as the level, raises wave3 alone and resets life 5
		// to 100 and score 300 to 0.
		Run("click level3");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
		Assert.True(PlayerCtrl.wave3);
		Assert.False(PlayerCtrl.wave1 || PlayerCtrl.wave2 || PlayerCtrl.wave4);
		Assert.Equal(100f, PlayerCtrl.life);
		Assert.Equal(0f, PlayerCtrl.score);
	}

	[Fact]
	public void LinksOpenTheirPages () {
		Run("click more", "click play", "click showCactus");
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Example%20Games&hl=en", Printed);
		Assert.Contains("open https://www.sponsor-site.example/", Printed);
	}

	[Fact]
	public void LifeStoreStepsThroughOffersAndBuyingIsRefusedUnpaid () {
		// Two forward steps from the first offer land on offer3, the only offer left shown.
		Run("click store", "click life", "click forward", "click forward");
		Assert.NotNull(Find("offer3"));
		Assert.Null(Find("offer1"));
		// Unpaid, the purchase is refused and no Life key is written.
		Run("click buy");
		Assert.Contains("purchase BuyLifeThree refused: not paid", Printed);
		Assert.False(PlayerPrefs.HasKey("Life"));
		Run("click lifeBack");
		Assert.Null(Find("lifePanel"));
		Run("click back");
		Assert.Null(Find("storePanel"));
		Assert.NotNull(Find("play"));
	}

	[Fact]
	public void GunStoreBuysAndSelectsAGunThatTheGameThenArms () {
		Run("click store", "click guns", "click forwardGuns", "click forwardGuns");
		// Gun 2 is not owned, so no select button shows.
		Assert.Null(Find("select"));
		Run("click gunsBuy");
		Assert.Contains("purchase BuyGunTwo refused: not paid", Printed);
		Assert.False(PlayerPrefs.HasKey("GUN2"));
		// Once payment succeeds, the buy button stays hidden after stepping away and back, so
		// ownership was saved.
		OpenIABTest.paid = true;
		Run("click gunsBuy", "click backwardGuns", "click forwardGuns");
		Assert.Null(Find("gunsBuy"));
		// Selecting saves 2 as the chosen gun; level 1 then arms the gun tagged MP5 and has no
		// AK47 object.
		Run("click select", "click gunBack", "click back");
		Assert.Equal(2, PlayerPrefs.GetInt("selectedGun"));
		StartLevel(1);
		Assert.Equal("MP5", Player.gun.tag);
		Assert.Null(Find("AK47"));
	}

	[Fact]
	public void ShareOpensTheFeedWithTheSavedScore () {
		// The saved score of 1200 must appear inside the encoded feed address.
		PlayerPrefs.SetFloat("Score", 1200);
		Run("click share");
		Assert.Contains("open http://www.facebook.com/dialog/feed?app_id=", Printed);
		Assert.Contains("is%3A+%0A1200&", Printed);
	}

	[Fact]
	public void ShareSheetCallsThePluginAndOnlyTheFirstThreeAddALife () {
		PlayerPrefs.SetFloat("Score", 700);
		// All four clicks reach the plugin, but saved lives stop at 3.
		Run("click sharePlugin", "click sharePlugin", "click sharePlugin", "click sharePlugin");
		Assert.Equal(4, Printed.Split("android com.ari.tool.UnityAndroidTool.share(").Length - 1);
		Assert.Contains("my score is: 700", Printed);
		Assert.Equal(3, PlayerPrefs.GetInt("Life"));
		// Moving the clock's day one ahead lets the next share add a fourth life.
		Get<ClockScript>("Clock").today = System.DateTime.Now.AddDays(1);
		Run("click sharePlugin");
		Assert.Equal(4, PlayerPrefs.GetInt("Life"));
	}

	[Fact]
	public void EscapeOpensTheQuitDialogNoClosesItYesQuits () {
		// Escape hides the main menu, shows the dialog, freezes time and saves OFF; answering no
		// restores each of these.
		Run("escape");
		Assert.NotNull(Find("quitDialog"));
		Assert.Null(Find("mainMenu"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal("OFF", PlayerPrefs.GetString("SoundOnOff"));
		Run("click no");
		Assert.Null(Find("quitDialog"));
		Assert.NotNull(Find("mainMenu"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("ON", PlayerPrefs.GetString("SoundOnOff"));
		Run("escape", "click yes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MenuZombieEatsAndPlaysItsSoundsWhileSoundIsOn () {
		GameObject zombie = Find("MenuZombie");
		// After 1.1 seconds the zombie is eating and has played carHit once and burningFire at
		// least once.
		Run("wait 1.1");
		Assert.True(zombie.GetComponent<Animator>().GetFloat("eat") > 0);
		Assert.Equal(1, Count(zombie.audio, "carHit"));
		Assert.True(Count(zombie.audio, "burningFire") > 0);
		// After muting, no further carHit plays over 4.2 seconds.
		Run("click soundOn", "wait 4.2");
		Assert.Equal(1, Count(zombie.audio, "carHit"));
		Assert.True(zombie.audio.mute);
	}

	[Fact]
	public void GameManagerStartsInTheMenuAndSwitchesState () {
		var manager = Get<GameManager>("GameManager");
		// The shop handler is the component on the manager's own object, and each call switches
		// gameState directly.
		Assert.Same(Get<ShopHandler>("GameManager"), manager.shopHandler);
		Assert.Equal(GameManager.GameState.menu, manager.gameState);
		manager.startGame();
		Assert.Equal(GameManager.GameState.game, manager.gameState);
		manager.startGameOver();
		Assert.Equal(GameManager.GameState.gameover, manager.gameState);
		manager.startMainMenu();
		Assert.Equal(GameManager.GameState.menu, manager.gameState);
	}

	[Fact]
	public void ShopCubeTexturesOnlyItsOwnRenderer () {
		// Two cubes, each with one child renderer, show whether setTexture reaches beyond its own
		// child.
		var cubes = new ShopCube[2];
		for (int i = 0; i < 2; i++) {
			var cube = new GameObject("cube" + i);
			new GameObject("mesh").AddComponent<MeshRenderer>().transform.parent = cube.transform;
			cubes[i] = cube.AddComponent<ShopCube>();
		}
		var art = new Texture { name = "art" };
		cubes[0].setTexture(art);
		cubes[0].setPrice(40);
		Assert.Same(art, cubes[0].GetComponentInChildren<MeshRenderer>().material.mainTexture);
		Assert.Null(cubes[1].GetComponentInChildren<MeshRenderer>().material.mainTexture);
		Assert.Equal(40, cubes[0].price);
	}

	[Fact]
	public void NoLifePanelOpensWithoutLivesAndOkHidesIt () {
		// With no lives saved, using one after dying opens noLifePanel, and OK closes it.
		StartLevel(1);
		Die();
		Run("click uselife");
		Assert.NotNull(Find("noLifePanel"));
		Run("click OK");
		Assert.Null(Find("noLifePanel"));
	}
}
