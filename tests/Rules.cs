/*
 * Checks the individual rules behind the menu and gameplay jobs, with one test class per game
 * script. The rules cover level unlocking, store paging and gun ownership keys, sound and retry
 * handling, shooting and missions, zombie speed, camera limits, touch input and the menu zombie's
 * modes. Tests set saved keys or static fields, drive the scene with commands and assert exact
 * numbers wherever a rule is numeric.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules and branches that the jobs rest on, grouped by script.

public class LevelSelectionRules : Play {

	[Fact]
	public void ALevelOpensOnlyFromTheKeyBeforeItHoldingItsOwnNumber () {
		// LevelTwoCleared must hold 2 to open level3, so 1 keeps it locked, while
		// LevelThreeCleared holding 3 opens level4 even though level3 is shut.
		PlayerPrefs.SetInt("LevelTwoCleared", 1);
		PlayerPrefs.SetInt("LevelThreeCleared", 3);
		Run("click play");
		Assert.False(Get<Button>("level3").interactable);
		Assert.True(Get<Button>("level4").interactable);
	}
}

public class StoreSectionRules : Play {

	[Fact]
	public void ArrowsStopAtTheFirstAndLastOffer () {
		// Backward on the first offer stays on offer1, and six forwards still end on offer5 with a
		// single offer object.
		Run("click store", "click life", "click backward");
		Assert.NotNull(Find("offer1"));
		Run("click forward", "click forward", "click forward", "click forward", "click forward", "click forward");
		Assert.NotNull(Find("offer5"));
		Assert.Single(Engine.Objects, o => o.name.StartsWith("offer"));
		// Gun 0 is selectable with no key set, so select shows and buy hides.
		Run("click guns", "click backwardGuns");
		Assert.NotNull(Find("gun0"));
		Assert.NotNull(Find("select"));
		Assert.Null(Find("gunsBuy"));
	}

	[Fact]
	public void BuyOrSelectFollowsTheGunsOwnKey () {
		// Gun 1 reads the plain GUN key and gun 4 reads GUN4; gun 2, with no key, offers only buy.
		PlayerPrefs.SetInt("GUN", 1);
		PlayerPrefs.SetInt("GUN4", 1);
		Run("click store", "click guns", "click forwardGuns");
		Assert.NotNull(Find("select"));
		Run("click forwardGuns");
		Assert.NotNull(Find("gunsBuy"));
		Assert.Null(Find("select"));
		Run("click forwardGuns", "click forwardGuns");
		Assert.NotNull(Find("select"));
	}
}

public class ButtonListenerRules : Play {

	[Fact]
	public void AMissingSoundSettingIsSavedAsOn () {
		// With nothing set beforehand, the menu saves ON.
		Assert.Equal("ON", PlayerPrefs.GetString("SoundOnOff"));
	}

	[Fact]
	public void NoLeavesSoundOffWhenItWasOffBeforeTheDialog () {
		// No restores the setting saved before escape, here OFF, rather than always ON.
		Run("click soundOn", "escape", "click no");
		Assert.Equal("OFF", PlayerPrefs.GetString("SoundOnOff"));
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void RetryReplaysTheSavedLevelAndDoesNothingForNone () {
		StartLevel(1);
		Die();
		// A saved level of 0 makes retry do nothing, so the failed panel stays up.
		PlayerPrefs.SetInt("Level", 0);
		Run("click retry");
		Assert.NotNull(Find("failedPanel"));
		PlayerPrefs.SetInt("Level", 3);
		// Level 3 restarts wave3 at mission3's position with full life, time runs again, and
		// firing earns score.
		Run("click retry");
		Assert.Null(Find("failedPanel"));
		Assert.True(PlayerCtrl.wave3);
		Assert.Equal(Find("mission3").transform.position, Find("Player").transform.position);
		Assert.Equal(100f, PlayerCtrl.life);
		float time = Time.time;
		Run("fire 3");
		Assert.True(Time.time > time);
		Assert.True(PlayerCtrl.score > 0);
	}
}

public class PlayerCtrlRules : Play {

	[Fact]
	public void DamageFollowsTheGunsTag () {
		// Gun 1 takes 52 from the first zombie's 100 life in one shot, leaving 48.
		PlayerPrefs.SetInt("selectedGun", 1);
		StartLevel(1);
		Run("fire 0.02");
		Assert.Equal(100 - 52, Player.zombieArr1[0].GetComponent<ZombiCtrlScript>().life);
	}

	[Fact]
	public void TheGunReloadsAfterMaxBulletShots () {
		StartLevel(1);
		AudioSource sound = Get<AudioSource>("Player");
		// Fires in 0.02-second steps until the reload sound plays, so exactly maxBullet shots
		// precede it; half a second more of firing during Reload adds none.
		Until(() => Count(sound, "weaponReload") > 0, "fire 0.02");
		Assert.Equal(PlayerCtrl.maxBullet, Count(sound, "weaponShoot"));
		Assert.True(Player.gun.animation.IsPlaying("Reload"));
		Run("fire 0.5");
		Assert.Equal(PlayerCtrl.maxBullet, Count(sound, "weaponShoot"));
	}

	[Fact]
	public void ACarGivesSparksAndAWallDust () {
		StartLevel(1);
		// Turning 9 across first hits a car, which gives sparks and one metalShoot; the same turn
		// again reaches a wall, which gives dust, and neither scores.
		Run("look 9 0", "fire 0.02");
		Assert.Contains(Engine.Objects, o => o.name == "prefabMetalShoot");
		Assert.Equal(1, Count(Get<AudioSource>("Player"), "metalShoot"));
		Run("look 9 0", "fire 0.02");
		Assert.Contains(Engine.Objects, o => o.name == "prefabDustShoot");
		Assert.Equal(0, PlayerCtrl.score);
	}

	[Fact]
	public void AMissionsClearKeyIsWrittenOnlyOnce () {
		// The clear key is preset to 9, and finishing mission 1 saves level 2 but leaves the 9 in
		// place.
		PlayerPrefs.SetInt("LevelOneCleared", 9);
		StartLevel(1);
		Until(() => PlayerCtrl.wave2, "fire 0.02");
		Run("wait 2.4");
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Assert.Equal(9, PlayerPrefs.GetInt("LevelOneCleared"));
	}

	[Fact]
	public void MissionEightEndsOnTheCompleteScreen () {
		PlayerPrefs.SetInt("LevelSevenCleared", 7);
		StartLevel(8);
		// Finishing mission 8 shows completePanel, freezes time, sets the pause flag and lowers
		// wave8.
		Until(() => Find("completePanel") != null, "fire 0.02");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(PlayerCtrl.missionScreenPaused);
		Assert.False(PlayerCtrl.wave8);
	}

	[Fact]
	public void EscapeDoesNothingOnceAMissionScreenIsUp () {
		StartLevel(1);
		Die();
		// With the failed panel up, escape opens no pause panel and time stays frozen.
		Run("escape");
		Assert.Null(Find("pausePanel"));
		Assert.NotNull(Find("failedPanel"));
		Assert.Equal(0f, Time.timeScale);
	}
}

public class ZombiCtrlScriptRules : Play {

	[Fact]
	public void SpeedFollowsTheTagsGroup () {
		StartLevel(1);
		Run("wait 0.02");
		// Each array's first zombie closes by 1, 1.8 and 2.6 in one second, a step of 0.8 per
		// group.
		float[] before = new[] { Player.zombieArr1, Player.zombieArr2, Player.zombieArr3 }.Select(a => a[0].transform.position.z).ToArray();
		Run("wait 1");
		float[] after = new[] { Player.zombieArr1, Player.zombieArr2, Player.zombieArr3 }.Select(a => a[0].transform.position.z).ToArray();
		Assert.Equal(1f, before[0] - after[0], 3);
		Assert.Equal(1.8f, before[1] - after[1], 3);
		Assert.Equal(2.6f, before[2] - after[2], 3);
	}
}

public class FPSCamCtrlRules : Play {

	[Fact]
	public void PitchIsHeldBetweenMinus50And40 () {
		StartLevel(1);
		// Looking up stops at 320, which is -40 wrapped into 0 to 360, and looking down stops at
		// 50.
		Run("look 0 10");
		Assert.Equal(320f, Find("Camera").transform.localEulerAngles.x, 2);
		Run("look 0 -20");
		Assert.Equal(50f, Find("Camera").transform.localEulerAngles.x, 2);
	}

	[Fact]
	public void OnAndroidATouchDragTurnsTheCameraAndATouchOnTheFireButtonShoots () {
		Application.platform = RuntimePlatform.Android;
		StartLevel(1);
		// A drag with a 100-pixel horizontal delta turns yaw to 70 without shooting, while a touch
		// at 1200,100 fires one shot.
		Engine.SetTouches(new Touch { position = new Vector2(10, 10), deltaPosition = new Vector2(100, 0) });
		Run("wait 0.02");
		Assert.Equal(70f, Find("Camera").transform.localEulerAngles.y, 2);
		Assert.Equal(0, Count(Get<AudioSource>("Player"), "weaponShoot"));
		Engine.SetTouches(new Touch { position = new Vector2(1200, 100) });
		Run("wait 0.02");
		Engine.SetTouches();
		Assert.Equal(1, Count(Get<AudioSource>("Player"), "weaponShoot"));
	}
}

public class LiveMenuScriptRules : Play {

	[Fact]
	public void AZombieNamedWarZombieOnlyAttacks () {
		// Renamed, the zombie attacks within 0.3 seconds while eat keeps its value.
		var animator = Get<Animator>("MenuZombie");
		float eat = animator.GetFloat("eat");
		Find("MenuZombie").name = "WarZombie";
		Run("wait 0.3");
		Assert.True(animator.GetFloat("attack") > 0);
		Assert.Equal(eat, animator.GetFloat("eat"));
	}
}
