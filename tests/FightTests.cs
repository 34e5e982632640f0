/*
 * Drives the GP scene through text commands (load, wait, swipe, tap, click, contact, state) and
 * checks animator flags, health, stamina, panels, the time scale and the captured log. Most tests
 * start from Fight, so level 1 is running with the entrance skipped; the rest load GP themselves
 * to see the entrance or the level choice. Swipe.State and AIBoxer.Stamina are static, and
 * components are looked up by name after each load.
 */
using System;
using Invector.CharacterController;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FightTests : EngineTest
{
	/// <summary>
	/// Looked up anew on every use, so a test that loads GP twice never reads the player of the
	/// earlier load.
	/// </summary>
	static vThirdPersonController Player => Get<vThirdPersonController>("Player");

	[Fact]
	public void LevelManagerActivatesTheOpponentOfTheLevelOrOfTheQuickFight()
	{
		// Level 3 must bring out Opponent3; level 0, the quick fight, with PlayerId 4 must bring
		// out Opponent5.
		foreach (var (level, playerId, opponent) in new[] { (3, 0, "Opponent3"), (0, 4, "Opponent5") })
		{
			PlayerPrefs.SetInt("levelNumber", level);
			PlayerPrefs.SetInt("PlayerId", playerId);
			Load("GP");
			Assert.Null(Find(opponent == "Opponent3" ? "Opponent5" : "Opponent3"));
			Assert.Same(Find(opponent).transform, Player.Enemy);
			// Reaches the KO panel through Engine.objects rather than Find, as the panel is not
			// showing yet; its KOTap must point at the same opponent.
			Assert.Same(Get<EnemyColliders>(opponent), Engine.objects.Find(o => o.name == "KOPanel").GetComponent<KOTap>()._enemyColliders);
		}
	}

	[Fact]
	public void EntranceStartsTheFightAfterItsTimeOrAtOnceWhenSkipped()
	{
		PlayerPrefs.SetInt("levelNumber", 1);
		Load("GP");
		Assert.False(Get<AIBoxer>("Opponent1").enabled);
		// By 18.5 s the gameplay UI has replaced Entry, yet the opponent only gets its AI a second
		// later with the bell, and the full entrance saves the skip key.
		Run("wait 18.5");
		Assert.Equal((true, null), (Find("GamePlay") != null, Find("Entry")));
		Run("wait 1");
		Assert.True(Get<AIBoxer>("Opponent1").enabled);
		Assert.Contains("Opponent1 plays bell", Log);
		Assert.True(PlayerPrefs.HasKey("skip"));

		// With skip saved the next load offers SkipPanel; skipping enables the AI at once, and
		// warmUp clears again within 1.1 s.
		Load("GP");
		Assert.NotNull(Find("SkipPanel"));
		Run("click Opponent1 skip", "click Opponent1 warmUp", "click Opponent1 ente");
		var anim = Get<Animator>("Opponent1");
		Assert.Equal((true, true, true, true), (Get<AIBoxer>("Opponent1").enabled, Find("GamePlay") != null, anim.GetBool("warmUp"), anim.GetBool("Enter")));
		Run("wait 1.1");
		Assert.False(anim.GetBool("warmUp"));
	}

	[Fact]
	public void SwipesThrowPunchesAndDodgeNeedsStamina()
	{
		Fight();
		var anim = Get<Animator>("Player");
		// An up swipe sets UC and state 3 and leaves 70 stamina.
		Run("swipe 0 500");
		Assert.Equal((true, 3, 70f), (anim.GetBool("UC"), Swipe.State, Player.currentStamina));
		// A down swipe sets MJ and state 4; a double tap sets tap and state 5.
		Run("swipe 0 -500");
		Assert.Equal((true, 4), (anim.GetBool("MJ"), Swipe.State));
		Run("tap", "tap");
		Assert.Equal((true, 5), (anim.GetBool("tap"), Swipe.State));
		var before = Player.currentStamina;
		// A dodge costs 30 stamina; the tolerance of 1 allows for stamina regained during the
		// frame.
		Run("click Swipe Dodge");
		Assert.Equal((true, true), (Swipe.douging, anim.GetBool("Dodge")));
		Assert.Equal(before - 30, Player.currentStamina, 1f);
		Run("wait 0.6");
		Assert.False(Swipe.douging);
		// At 10 stamina, below the 30 a dodge costs, the swipe dodge is refused and nothing is
		// spent.
		Player.currentStamina = 10;
		Run("click Swipe Dodge");
		Assert.False(Swipe.douging);
		Assert.Equal(10f, Player.currentStamina, 1f);
		// Stamina comes back with time, so from 10 a later uppercut still lands.
		Run("wait 10", "swipe 0 500", "contact LeftFist Head");
		// The uppercut to the head takes the opponent from 100 to 75 health.
		Assert.Equal(75f, Get<AIBoxer>("Opponent1").health);
	}

	[Fact]
	public void PadPunchesAndItsDodgeKeepsAGloveFromHurtingThePlayer()
	{
		Fight();
		Run("pad 300 0");
		Assert.Equal((true, 1), (Get<Animator>("Player").GetBool("LeftP"), Swipe.State));
		Player.currentStamina = 10;
		// Unlike the swipe dodge, the pad dodge goes ahead at 10 stamina and leaves 0.
		Run("click Pad Dodge");
		Assert.Equal(0f, Player.currentStamina, 1f);
		// During the 0.6 s dodge a glove on the player does no harm; once it ends the same contact
		// costs 20 health.
		Run("state Opponent1 LeftPunch", "contact LeftGlove Player");
		Assert.Equal(100f, Player.currentHealth);
		Run("wait 0.6", "contact LeftGlove Player");
		Assert.Equal(80f, Player.currentHealth);
	}

	[Fact]
	public void OpponentWalksInAndAttacksAsItsStaminaAllows()
	{
		Fight();
		var opponent = Find("Opponent1").transform;
		var anim = Get<Animator>("Opponent1");
		// With the AI stamina lowered to 30 no combo flag is expected, and the stamina bar shows
		// stamina divided by 100.
		AIBoxer.Stamina = 30;
		Run("wait 0.5");
		// After half a second the opponent is between 1.5 and 2.5 on z, and 3 s later it stands
		// 0.85 to 0.9 from the player.
		Assert.InRange(opponent.position.z, 1.5f, 2.5f);
		Run("wait 3");
		Assert.InRange(Vector3.Distance(opponent.position, Find("Player").transform.position), 0.85f, 0.9f);
		Assert.True(anim.GetBool("LeftPunch") || anim.GetBool("RightPunch") || anim.GetBool("UpperCut"));
		Assert.False(anim.GetBool("Combo1") || anim.GetBool("Combo2"));
		Assert.InRange(AIBoxer.Stamina, 34, 35);
		Assert.Equal(AIBoxer.Stamina / 100, Get<Image>("EnemyStamina").fillAmount, 3);
		// Putting the player 0.05 from the opponent: within 0.1 s they are more than 0.1 apart
		// again.
		Find("Player").transform.position = opponent.position + new Vector3(0, 0, 0.05f);
		Run("wait 0.1");
		Assert.True(Vector3.Distance(opponent.position, Find("Player").transform.position) > 0.1f);
	}

	[Fact]
	public void PunchesHurtTheOpponentAndAnUppercutAtZeroHealthKnocksItOut()
	{
		Fight();
		var anim = Get<Animator>("Opponent1");
		var ai = Get<AIBoxer>("Opponent1");
		// A head contact before the opponent is put into LeftPunch does no damage; a DodgeZone
		// contact makes it dodge.
		Run("swipe 500 0", "contact LeftFist Head");
		Assert.Equal(100f, ai.health);
		Run("contact LeftFist DodgeZone");
		Assert.True(anim.GetBool("Dodg"));
		// Caught mid-punch the opponent takes 25, sets hitLeft, drops Dodg and spawns a hit effect
		// that plays the punch sound.
		Run("state Opponent1 LeftPunch", "contact LeftFist Head");
		Assert.Equal((75f, true, false), (ai.health, anim.GetBool("hitLeft"), anim.GetBool("Dodg")));
		Assert.Contains("HitEffect(Clone) plays punch", Log);
		// At 25 health an uppercut in Defense is not dodged and knocks out: UpperKo is set, time
		// slows to 0.3, and later the KO and completed panels show.
		ai.health = 25;
		Run("state Opponent1 Defense", "swipe 0 500", "contact RightFist DodgeZone", "contact RightFist Head");
		Assert.Equal((false, true, 0.3f), (anim.GetBool("Dodg"), anim.GetBool("UpperKo"), Time.timeScale));
		Run("wait 6");
		Assert.Equal((true, true), (Find("KO") != null, Find("CompletedPanel") != null));
	}

	[Fact]
	public void APunchLandingWhileTheOpponentDodgesDoesNoDamage()
	{
		Fight();
		var ai = Get<AIBoxer>("Opponent1");
		// A dodging opponent takes nothing from a head contact; after Defense then LeftPunch the
		// same contact costs 25.
		Run("state Opponent1 Dodg", "swipe 500 0", "contact LeftFist Head");
		Assert.Equal(100f, ai.health);
		Run("state Opponent1 Defense", "state Opponent1 LeftPunch", "contact LeftFist Head");
		Assert.Equal(75f, ai.health);
	}

	[Fact]
	public void AttackStatesSwitchTheGlovesAndAnUnblockedGloveHurtsThePlayer()
	{
		Fight();
		var glove = Get<BoxCollider>("LeftGlove");
		var anim = Get<Animator>("Player");
		// Entering LeftPunch enables the left glove's collider and brings the AI stamina to 80.
		Run("state Opponent1 LeftPunch");
		Assert.True(glove.enabled);
		Assert.Equal(80f, AIBoxer.Stamina, 0.1f);
		// The hit costs 20 health, triggers a reaction with HitDirection 90 and ReactionID 0, and
		// turns the glove off so one punch lands at most once.
		Run("contact LeftGlove Player");
		Assert.Equal((80f, 90, 0, true, false), (Player.currentHealth, anim.parameters["HitDirection"], anim.parameters["ReactionID"], anim.GetBool("TriggerReaction"), glove.enabled));
		Run("state Opponent1 RightPunch");
		Assert.True(Get<BoxCollider>("RightGlove").enabled);
		Run("state Opponent1 Defense");
		Assert.False(Get<BoxCollider>("RightGlove").enabled);
	}

	[Fact]
	public void TheFourthPunchAfterThreeBlocksLands()
	{
		Fight();
		// While blocking, three contacts do nothing; of the next two only one costs 20, so the
		// fifth is blocked again.
		Get<Animator>("Player").SetBool("IsBlocking", true);
		Run("contact RightGlove Player", "contact RightGlove Player", "contact RightGlove Player");
		Assert.Equal(100f, Player.currentHealth);
		Run("contact RightGlove Player", "contact RightGlove Player");
		Assert.Equal(80f, Player.currentHealth);
	}

	[Fact]
	public void GizmoColourFollowsTheHitboxType()
	{
		Fight();
		var glove = Find("LeftGlove");
		// Damage is green, Damage with Recoil yellow, Recoil alone red and no flag black, each at
		// alpha 0.6.
		var cases = new[] { (vHitBoxType.Damage, Color.green), (vHitBoxType.Damage | vHitBoxType.Recoil, Color.yellow), (vHitBoxType.Recoil, Color.red), ((vHitBoxType)0, Color.black) };
		foreach (var (type, colour) in cases)
		{
			glove.GetComponent<DrawBox>().triggerType = type;
			glove.SendMessage("OnDrawGizmos");
			Assert.Equal(new Color(colour.r, colour.g, colour.b, 0.6f), Gizmos.color);
		}
	}

	[Fact]
	public void KnockdownCountsToTenWhileTheOpponentWalksToItsCornerThenTheLevelFails()
	{
		Fight();
		// From 20 health this hit leaves -10, shows the KO panel and stops the opponent's AI.
		Player.currentHealth = 20;
		Player.currentStamina = 40;
		Run("state Opponent1 LeftPunch", "contact LeftGlove Player");
		Assert.Equal((true, false, -10f), (Find("KOPanel") != null, Get<AIBoxer>("Opponent1").enabled, Player.currentHealth));
		var stamina = Player.currentStamina;
		// Six seconds in the count reads 5, stamina has not moved and the opponent is within 1 of
		// its corner; at twelve the count ends, the failed panel replaces KO and time stops.
		Run("wait 6");
		Assert.Equal(("5", stamina), (Get<Text>("Count").text, Player.currentStamina));
		Assert.InRange(Vector3.Distance(Find("Opponent1").transform.position, Find("Corner").transform.position), 0, 1);
		Run("wait 6");
		Assert.Contains("Opponent1 plays count10", Log);
		Assert.Equal((null, true, 0f), (Find("KOPanel"), Find("FailedPanel") != null, Time.timeScale));
	}

	[Fact]
	public void TapsGetThePlayerUpAndEachRescueHalvesTheTapWindow()
	{
		Fight();
		// Four taps get the player up with 50 health and 100 stamina and restart the AI; no
		// failure follows in the next 12 s.
		Player.currentHealth = 0;
		Run("wait 0.1", "click KOPanel Clicked", "click KOPanel Clicked", "click KOPanel Clicked", "click KOPanel Clicked");
		Assert.Equal((50f, 100f, null, true), (Player.currentHealth, Player.currentStamina, Find("KOPanel"), Get<AIBoxer>("Opponent1").enabled));
		Run("wait 12");
		Assert.False(GamePlayValues.isLevelFailed);

		// On the second knockdown one tap gives a bar of 0.25 after 0.15 s, and another 0.15 s
		// drains it below 0.2.
		Player.currentHealth = 0;
		Run("wait 0.1", "click KOPanel Clicked", "wait 0.15");
		Assert.Equal(0.25f, Get<Image>("TapBar").fillAmount, 3);
		Run("wait 0.15");
		Assert.True(Get<Image>("TapBar").fillAmount < 0.2f);
	}

	[Fact]
	public void PanelsStopTimeAndCompletionSavesProgress()
	{
		Fight();
		// Pausing stops time, hides the gameplay UI and shows the saved cash of 250.
		PlayerPrefs.SetInt("PlayerTotalCash", 250);
		Run("click UI OnPauseClick");
		Assert.Equal((true, null, 0f, "250"), (Find("PausedPanel") != null, Find("GamePlay"), Time.timeScale, Get<Text>("PausedScore").text));
		Run("click UI OnResumeClick");
		Assert.Equal((null, true, 1f), (Find("PausedPanel"), Find("GamePlay") != null, Time.timeScale));
		// Completing level 1 marks it complete, moves levelNumber to 2 and unlocks level 2.
		GamePlayValues.islevelCompleted = true;
		Run("wait 0.1");
		Assert.Equal((true, 0f), (Find("CompletedPanel") != null, Time.timeScale));
		Assert.Equal((1, 2, 2), (PlayerPrefs.GetInt("CompleteLevel"), PlayerPrefs.GetInt("levelNumber"), PlayerPrefs.GetInt("unlockedLevels")));
		// Restart brings levelNumber back to 1 and reloads GP at normal speed; Next goes to level
		// selection and sets Menu to 0.
		Run("click UI OnRestartClick");
		Assert.Equal((1, "GP", 1f), (PlayerPrefs.GetInt("levelNumber"), Application.loadedLevelName, Time.timeScale));
		Run("click UI OnNextClick");
		Assert.Equal(("UILevelSelection", 0), (Application.loadedLevelName, PlayerPrefs.GetInt("Menu")));
	}

	[Fact]
	public void PauseWinsOverCompletedWhichWinsOverFailed()
	{
		Fight();
		GamePlayValues.islevelCompleted = GamePlayValues.isLevelFailed = true;
		Run("wait 0.1");
		Assert.Equal((true, null), (Find("CompletedPanel") != null, Find("FailedPanel")));
		Run("click UI OnMenuClick");
		Assert.Equal("UIMainMenu", Application.loadedLevelName);
		Fight();
		// Pause wins over completion: no completed panel, and levelNumber is not advanced.
		GamePlayValues.isGamePaused = GamePlayValues.islevelCompleted = true;
		Run("wait 0.1");
		Assert.Equal((true, null, 1), (Find("PausedPanel") != null, Find("CompletedPanel"), PlayerPrefs.GetInt("levelNumber")));
	}

	[Fact]
	public void AResultPanelMutesAllButItsSourcesAndResumeUnmutes()
	{
		// Loads without skipping, so the bell is still to come when the failed panel mutes the
		// music and the opponent but not the panel or the button sound.
		PlayerPrefs.SetInt("levelNumber", 1);
		Load("GP");
		GamePlayValues.isLevelFailed = true;
		Run("wait 0.1");
		Assert.Equal((true, true, false, false), (Get<AudioSource>("Music").mute, Get<AudioSource>("Opponent1").mute, Get<AudioSource>("FailedPanel").mute, Get<AudioSource>("ButtonSound").mute));
		// A muted source logs nothing, so the bell only appears after ResumeSound.
		Run("click Opponent1 skip");
		Assert.DoesNotContain("plays bell", Log);
		Run("click SoundController ResumeSound", "click Opponent1 skip");
		Assert.Contains("Opponent1 plays bell", Log);
	}

	[Fact]
	public void CameraFollowsThePlayerBehindAndAboveEasingAndResetRestoresIt()
	{
		Fight();
		var camera = Get<SmoothFollowCSharp>("Camera");
		// With the player facing +x and height 4, the camera is partway after 0.1 s, and after 4 s
		// sits 3 behind and 4 up at (-3, 4, 0) with yaw 90.
		Find("Player").transform.rotation = Quaternion.Euler(0, 90, 0);
		camera.height = 4;
		Run("wait 0.1");
		Assert.InRange(camera.transform.eulerAngles.y, 1, 89);
		Assert.InRange(camera.transform.position.y, 2.01f, 3.9f);
		Run("wait 4");
		var position = camera.transform.position;
		Assert.Equal((-3f, 4f, 0f), ((float)Math.Round(position.x, 2), (float)Math.Round(position.y, 2), (float)Math.Round(position.z, 2)));
		Assert.Equal(90f, camera.transform.eulerAngles.y, 0.5f);
		// Reset restores distance 3 and height 2.
		camera.distance = 5;
		Run("click Camera Reset");
		Assert.Equal((3f, 2f), (camera.distance, camera.height));
	}
}
