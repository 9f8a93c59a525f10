/*
 * Each test enters the game scene through StartLevel, sometimes after seeding prefs, and then
 * advances frames with command strings passed to Run or repeated by Until. Results are read from
 * PlayerCtrl's statics, prefs, the objects found by name, the drawings of the last frame and the
 * printed output. Each test checks one job of the scene, so timings in seconds come straight from
 * the scripts' timers.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test for each job of the game (scene 1), entered from the menu's level buttons.
public class GameJobs : Play {

	static float FadeAlpha () {
		// Highest alpha among drawings with the "fade" texture that BuildGame gave all four fade
		// scripts. Max throws if none was drawn in the last frame, so the test fails rather than
		// reading 0.
		return Engine.drawn.Where(d => d.texture != null && d.texture.name == "fade").Max(d => d.color.a);
	}

	[Fact]
	public void MissionStartPlacesThePlayerAndWakesTheFirstZombies () {
		PlayerPrefs.SetInt("LevelThreeCleared", 3);
		// Gun index 1 is M4, the second entry of the gun list, which is checked below.
		PlayerPrefs.SetInt("selectedGun", 1);
		StartLevel(4);
		Assert.Equal(Find("mission4").transform.position, Find("Player").transform.position);
		Assert.NotNull(Find("TerrianShip"));
		Assert.Null(Find("TownShip"));
		// Group 18 is mission 4's last group; only its first zombie is awake.
		Assert.True(Player.zombieArr18[0].activeSelf);
		Assert.False(Player.zombieArr18[1].activeSelf);
		// 25 is mission 4's five groups of five.
		Assert.Equal(25, PlayerCtrl.aliveZombie);
		Assert.Equal("M4", Player.gun.tag);
		Assert.Contains(Engine.drawn, d => d.text == "Mission 4");
		Assert.Equal(1f, FadeAlpha());
		Run("wait 3.1");
		Assert.DoesNotContain(Engine.drawn, d => d.text == "Mission 4");
	}

	[Fact]
	public void FadeThreeTintsFromStartToEndColourOnceMissionThreeEnablesIt () {
		PlayerPrefs.SetInt("LevelOneCleared", 1);
		StartLevel(2);
		// Fires in 0.02 s steps until mission 3 enables Fade3. The alpha then goes from 1, to
		// about 0.5 after 1.5 s, to 0 after 1.6 s more.
		Until(() => Get<Fade_In_Script3>("Fade3").enabled, "fire 0.02");
		Run("wait 0.02");
		Assert.Equal(1f, FadeAlpha());
		Run("wait 1.5");
		Assert.Equal(0.5f, FadeAlpha(), 1);
		Run("wait 1.6");
		Assert.Equal(0f, FadeAlpha());
	}

	[Fact]
	public void HoldingFireKillsTheNearestZombieOnceAndWakesTheNextOfItsGroup () {
		StartLevel(1);
		Run("fire 1");
		Assert.Equal(100f, PlayerCtrl.score);
		Assert.Equal(100f, PlayerPrefs.GetFloat("Score"));
		// 14 is mission 1's fifteen zombies minus the one killed.
		Assert.Equal(14, PlayerCtrl.aliveZombie);
		Assert.True(Player.zombieArr1[0].GetComponent<ZombiCtrlScript>().isDeath);
		Assert.True(Player.zombieArr1[1].activeSelf);
		Until(() => PlayerCtrl.score == 200, "fire 0.02");
		Assert.Equal(200f, PlayerPrefs.GetFloat("Score"));
	}

	[Fact]
	public void BonusLifeComesOnceWhenTheSessionScoreReaches1500 () {
		StartLevel(1);
		PlayerCtrl.score = 1400;
		// Starting at 1400, two kills of 100 pass 1500, so Life goes from 0 to 1 once and
		// LifeAdded records it.
		Until(() => PlayerCtrl.score == 1600, "fire 0.02");
		Assert.Equal(1, PlayerPrefs.GetInt("Life"));
		Assert.Equal(1, PlayerPrefs.GetInt("LifeAdded"));
	}

	[Fact]
	public void ZombieRunsInAttacksOnATimerAndDiesWithSoundAndScore () {
		StartLevel(1);
		// Group 3 of mission 1 stands 66 ahead. The wait ends when it is within 3, the radius of
		// the player's trigger.
		GameObject zombie = Player.zombieArr3[0];
		Until(() => Vector3.Distance(zombie.transform.position, Find("Player").transform.position) <= 3);
		float life = PlayerCtrl.life;
		// The first hit lands between 1.46 and 1.56 s after reaching range, the next within 1.04 s
		// more, and each costs 3.
		Run("wait 1.46");
		Assert.Equal(life, PlayerCtrl.life);
		Run("wait 0.1");
		Assert.Equal(life - 3, PlayerCtrl.life);
		Assert.True(PlayerCtrl.isAttack);
		Run("wait 1.04");
		Assert.Equal(life - 6, PlayerCtrl.life);
		// Stepping 10 back, out of reach, stops the damage.
		Find("Player").transform.position -= new Vector3(0, 0, 10);
		Run("wait 1.04");
		Assert.Equal(life - 6, PlayerCtrl.life);
		int deaths = ZombiCtrlScript.noOfDeath;
		Run("fire 1");
		Assert.Equal("+100", zombie.GetComponentInChildren<TextMesh>().text);
		// Exactly one of the two death clips plays.
		Assert.Equal(1, Count(zombie.audio, "death1") + Count(zombie.audio, "death2"));
		Assert.Equal(deaths + 1, ZombiCtrlScript.noOfDeath);
	}

	[Fact]
	public void ZombieHandEnteringThePlayerCostsOneLife () {
		StartLevel(1);
		// The first loss is a single point, with a copy of the blood effect appearing.
		Until(() => PlayerCtrl.life < 100);
		Assert.Equal(99f, PlayerCtrl.life);
		Assert.Contains(Engine.Objects, o => o.name == "blood");
	}

	[Fact]
	public void ClearingAMissionStartsTheNextOne () {
		StartLevel(1);
		Until(() => PlayerCtrl.wave2, "fire 0.02");
		// Lowering life shows that the next mission restores it to 100.
		PlayerCtrl.life = 50;
		Run("wait 2.4");
		Assert.Equal(Find("mission2").transform.position, Find("Player").transform.position);
		Assert.Equal(100f, PlayerCtrl.life);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelOneCleared"));
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		// 20 is mission 2's four groups of five.
		Assert.Equal(20, PlayerCtrl.aliveZombie);
		Assert.True(Player.zombieArr8[0].activeSelf);
		Assert.Contains("ad interstitial", Printed);
	}

	[Fact]
	public void MissionFailsWhenLifeRunsOut () {
		StartLevel(1);
		Die();
		Run("wait 0.02");
		Assert.True(PlayerCtrl.life <= 0);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(PlayerCtrl.missionScreenPaused);
		Assert.Null(Find("fire"));
		Assert.Contains("ad interstitial", Printed);
	}

	[Fact]
	public void PauseButtonAndEscapeTogglePause () {
		StartLevel(1);
		Run("click pause");
		Assert.NotNull(Find("pausePanel"));
		Assert.Null(Find("fire"));
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Get<AudioSource>("Player").mute);
		Assert.Contains("ad interstitial", Printed);
		Run("click resume");
		Assert.Null(Find("pausePanel"));
		Assert.Equal(1f, Time.timeScale);
		Run("escape");
		Assert.NotNull(Find("pausePanel"));
		Run("escape");
		Assert.Null(Find("pausePanel"));
		Assert.NotNull(Find("fire"));
		Assert.False(Get<AudioSource>("Player").mute);
	}

	[Fact]
	public void UseLifeRestartAndMenuButtons () {
		PlayerPrefs.SetInt("Life", 1);
		StartLevel(1);
		Die();
		Run("click uselife");
		Assert.Equal(100f, PlayerCtrl.life);
		Assert.Equal(0, PlayerPrefs.GetInt("Life"));
		Assert.Null(Find("failedPanel"));
		Assert.Null(Find("mainMenu"));
		Assert.Equal(1f, Time.timeScale);
		Run("click pause", "click restart");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
		// Restart brings back mission 1's full fifteen.
		Assert.Equal(15, PlayerCtrl.aliveZombie);
		Run("click pause", "click menu");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void AxesMoveThePlayerAndTheMouseTurnsTheCamera () {
		StartLevel(1);
		Vector3 start = Find("Player").transform.position;
		Run("walk 1");
		// One second of full forward moves 3 units along z.
		Assert.Equal(3f, Find("Player").transform.position.z - start.z, 3);
		Assert.True(Count(Get<AudioSource>("Player"), "walkStep") > 0);
		Run("look 9 2");
		Vector3 angles = Find("Camera").transform.localEulerAngles;
		Assert.Equal(340f, angles.x, 2);
		Assert.Equal(90f, angles.y, 2);
	}

	[Fact]
	public void BirthPointSpawnsAgainOnceItsZombieIsHidden () {
		StartLevel(1);
		Transform point = Find("birthPoint").transform;
		// Zombies spawned by the birth point are recognised by their createPoint.
		System.Func<ZombiCtrlScript[]> spawned = () => Engine.Objects.Select(o => o.GetComponent<ZombiCtrlScript>()).Where(z => z != null && z.createPoint == point).ToArray();
		ZombiCtrlScript first = Assert.Single(spawned());
		first.life = 0;
		// A zombie with no life is hidden within 3.1 s and a new one spawns; 3 s later there is
		// still exactly one.
		Run("wait 3.1");
		Assert.False(first.gameObject.activeSelf);
		Assert.NotSame(first, Assert.Single(spawned()));
		Run("wait 3");
		Assert.Single(spawned());
	}

	[Fact]
	public void HudShowsHealthScoreInjuryAndMission () {
		PlayerPrefs.SetFloat("Score", 300);
		StartLevel(1);
		PlayerCtrl.life = 50;
		PlayerCtrl.isAttack = true;
		Run("wait 0.02");
		// The health bar scales with life: at 50 of 100 it is half of 720 × 0.686 wide.
		Assert.Equal(720 * 0.5f * 0.686f, Engine.drawn.Single(d => d.texture != null && d.texture.name == "health").rect.width, 2);
		// The score shown comes from the saved Score pref.
		Assert.Contains(Engine.drawn, d => d.text == "300");
		Assert.Contains(Engine.drawn, d => d.texture != null && d.texture.name == "injuredImage");
		Assert.Contains(Engine.drawn, d => d.text == "Mission 1");
	}
}
