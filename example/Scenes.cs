/*
 * Registers five scene names with the engine stub, plus a builder that creates each scene's
 * objects on every Engine.Load and sets the fields the game's scripts read. Every scene gets a
 * GooglePlugin object first. The fight scene is the largest: one player, HUD, KO panel, hit effect
 * and corner are shared by five opponents, each built by the local Opponent function, which builds
 * its gloves with Glove. Everything is made while Engine.building is set, so nothing wakes until
 * the builder returns; Load then wakes the active roots.
 */
using System.Linq;
using Invector.CharacterController;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's five scenes from its own scripts, wired as the scene files would wire them.
/// Clips are blank placeholders named after their sound; there is no art.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Program loads index 0, so the splash screen is the first scene; this order is the build
		// order the engine stub reports.
		Engine.scenes = new[] { "UISplashScreen", "tutorial", "UIMainMenu", "UILevelSelection", "GP" };
		Engine.builder = Build;
	}

	static void Build(string scene)
	{
		// Made before the scene's own objects, so it comes first in Engine.objects; its components
		// get Start and Update ahead of the rest each frame.
		Make("GooglePlugin").AddComponent<OziPlugin>();
		// Any name not matched here falls through to Fight, so both "GP" and any unknown name
		// build the fight scene.
		if (scene == "UISplashScreen")
			Make("SplashScreen").AddComponent<UISplashScreen>();
		else if (scene == "tutorial")
			Tutorial();
		else if (scene == "UIMainMenu")
			Menu();
		else if (scene == "UILevelSelection")
			LevelSelection();
		else
			Fight();
	}

	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		var o = new GameObject(name);
		// A null parent makes a root; Engine.Load wakes only active roots, and reaches children
		// through them.
		o.transform.parent = parent?.transform;
		// An object made inactive here stays unwoken until a later SetActive(true), and neither it
		// nor its children count as live, so GameObject.Find cannot see them.
		o.SetActive(active);
		return o;
	}

	static Text Label(string name, string text, GameObject parent = null, bool active = true)
	{
		var label = Make(name, parent, active).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static AudioClip[] Clips(string name, int count)
	{
		// Numbered from 1: Clips("punch", 3) gives clips named punch1, punch2 and punch3.
		return Enumerable.Range(1, count).Select(i => new AudioClip(name + i)).ToArray();
	}

	static GameObject Player()
	{
		var player = Make("Player");
		player.tag = "Player";
		// An uppercut's 30 stamina comes back in 3 s.
		player.AddComponent<vThirdPersonController>().staminaRecovery = 10;
		// Controls and Glove fetch the player's Animator with GetComponent, so they rely on this
		// one.
		player.AddComponent<Animator>();
		player.AddComponent<BoxCollider>();
		return player;
	}

	// Both forms of the controls, wired alike: the touch area (swipes and taps) and the pad (its
	// pointer-down and pointer-up call abcDown and UPpoint), each with a Dodge button.
	static void Controls(GameObject player, tutorialManage tutorial)
	{
		// dynamic lets the same field assignments reach both Swipe and newSwipe, which are typed
		// only as MonoBehaviour here; if either lacks a field, the error comes at run time.
		foreach (dynamic controls in new MonoBehaviour[] { Make("Swipe").AddComponent<Swipe>(), Make("Pad").AddComponent<newSwipe>() })
		{
			controls.Player = player;
			controls.anim = player.GetComponent<Animator>();
			// isTutorial is true only when a tutorialManage is passed; the fight scene passes
			// null, so both controls get isTutorial false and a null TManager.
			controls.isTutorial = tutorial != null;
			controls.TManager = tutorial;
			controls.MaxDubbleTapTime = 0.5f;
		}
	}

	static void Tutorial()
	{
		var tutorial = Make("Tutorial").AddComponent<tutorialManage>();
		// Index 6 is an empty line and index 7 is the name prompt; the InputField is put on index
		// 7, so these positions must stay as they are.
		string[] lines = { "Swipe right to throw a left punch", "Swipe left to throw a right punch", "Swipe up for an uppercut",
			"Swipe down for a body blow", "Double tap to jab", "Press Dodge to slip a punch", "", "Type your name" };
		// Each line becomes an inactive root named Line0 to Line7, so none wakes at load or can be
		// found by name until it is shown.
		tutorial.tutorialLine = lines.Select((text, i) => Label("Line" + i, text, active: false).gameObject).ToArray();
		tutorial.inputField = tutorial.tutorialLine[7].AddComponent<InputField>();
		Controls(Player(), tutorial);
	}

	static void Menu()
	{
		var menu = Make("Menu");
		// UIMainMenu, ButtonScript and the AudioSource all sit on the Menu object, so a
		// GetComponent<AudioSource> from either script finds this source.
		var ui = menu.AddComponent<UIMainMenu>();
		menu.AddComponent<ButtonScript>().clip = new AudioClip("click");
		menu.AddComponent<AudioSource>();
		ui.gamePanel = Make("GamePanel");
		// Only the game panel starts active; the exit and rate-us panels start hidden.
		ui.exitPanel = Make("ExitPanel", active: false);
		ui.rateUsPanel = Make("RateUsPanel", active: false);
	}

	static void LevelSelection()
	{
		var selection = Make("LevelSelection").AddComponent<UILevelSelection>();
		selection.totalLevels = 5;
		// The same Levels object goes into both fields.
		selection.levelsSelection = selection.Can1 = Make("Levels");
		for (int i = 1; i <= 5; i++)
		{
			var level = Make("Level" + i, selection.levelsSelection);
			// Lock is active for levels 2 to 5 and inactive for level 1, so at start only Level1
			// appears unlocked; Complete and Selected start hidden on every level.
			Make("Lock", level, i > 1);
			Make("Complete", level, false);
			Make("Selected", level, false);
		}
		// Six panels and six boxers, indexed 0 to 5, all starting inactive.
		selection.Panels = Enumerable.Range(0, 6).Select(i => Make("Panel" + i, active: false)).ToArray();
		selection.Players = Enumerable.Range(0, 6).Select(i => Make("Boxer" + i, active: false)).ToArray();
		selection.Lockpanel = Make("LockPanel", active: false);
		selection.MOdePanel = Make("ModePanel", active: false);
		selection.b1 = Make("BackArrow1");
		selection.b2 = Make("BackArrow2");
		selection.Name = Label("PlayerName", "");
		selection.loadingScreen = Make("Loading", active: false);
	}

	static void Fight()
	{
		var player = Player();
		foreach (var name in new[] { "LeftFist", "RightFist" })
		{
			var fist = Make(name, player);
			// The fists are children of the player, so a Find on the player's transform or a path
			// such as "Player/LeftFist" reaches them.
			fist.tag = "Ignore Ragdoll";
			fist.AddComponent<BoxCollider>();
		}
		Controls(player, null);

		// The HUD starts inactive, so its two images and the score label are not live until
		// something activates GamePlay.
		var hud = Make("GamePlay", active: false);
		var health = Make("EnemyHealth", hud).AddComponent<Image>();
		var stamina = Make("EnemyStamina", hud).AddComponent<Image>();
		var score = Label("Score", "", hud);
		var entry = Make("Entry");
		var fightText = Label("FightText", "FIGHT!", active: false).gameObject;
		var skipPanel = Make("SkipPanel", active: false);
		var ko = Label("KO", "K.O.", active: false).gameObject;
		var corner = Make("Corner");
		// The player stays at the origin and opponents stand at z 3, so the corner lies 3 units
		// past them along z.
		corner.transform.position = new Vector3(0, 0, 6);

		var koPanel = Make("KOPanel", active: false);
		var tap = koPanel.AddComponent<KOTap>();
		tap.MaxDubbleTapTime = 0.4f;
		tap.fillRatio = 0.25f;
		tap.tapImage = Make("TapBar", koPanel).AddComponent<Image>();
		var count = Label("Count", "", koPanel);

		var hitEffect = Make("HitEffect", active: false);
		hitEffect.AddComponent<AudioSource>();
		hitEffect.AddComponent<PunchSound>().sounds = Clips("punch", 3);

		var manager = Make("LevelManager").AddComponent<LevelManager>();
		manager.Player = player;
		manager.ko_tap_enemyCollider = tap;
		// Select passes 1 to 5 as n, giving Opponent1 to Opponent5.
		manager.Opponents = Enumerable.Range(1, 5).Select(Opponent).ToArray();

		var sound = Make("SoundController");
		var controller = sound.AddComponent<SoundController>();
		sound.AddComponent<AudioSource>();
		controller.bgSound = Make("Music", sound).AddComponent<AudioSource>();
		controller.btn = Make("ButtonSound", sound).AddComponent<AudioSource>();

		var ui = Make("UI").AddComponent<UINController>();
		ui.gamePlay = hud;
		ui.scoreText = score;
		ui.statmentPanel = Make("Statement");
		ui.gamePaused = Make("PausedPanel", active: false);
		ui.pausedScoreText = Label("PausedScore", "", ui.gamePaused);
		ui.levelCompleted = Result("CompletedPanel");
		ui.completedScoreText = Label("CompletedScore", "", ui.levelCompleted);
		ui.levelFailed = Result("FailedPanel");
		ui.failedScoreText = Label("FailedScore", "", ui.levelFailed);
		// These take the AudioSource that Result adds to each panel.
		controller.complete = ui.levelCompleted.GetComponent<AudioSource>();
		controller.faild = ui.levelFailed.GetComponent<AudioSource>();

		var camera = Make("Camera").AddComponent<SmoothFollowCSharp>();
		// Starts 3 back and 2 up from the player at the origin, matching distance and height
		// below.
		camera.transform.position = new Vector3(0, 2, -3);
		camera.target = player.transform;
		camera.distance = 3;
		camera.height = 2;

		// Captures controller, which is assigned above before the first call; every result panel's
		// FailefCompleteSound points at the same SoundController.
		GameObject Result(string name)
		{
			var panel = Make(name, active: false);
			panel.AddComponent<AudioSource>();
			panel.AddComponent<FailefCompleteSound>().sd = controller;
			return panel;
		}

		GameObject Opponent(int n)
		{
			var opponent = Make("Opponent" + n, active: false);
			opponent.transform.position = new Vector3(0, 0, 3);
			var anim = opponent.AddComponent<Animator>();
			// Each named state gets one MyAttackBehaviour whose state field repeats the key; Dodg
			// sets doug instead of a _collider number.
			anim.states["LeftPunch"] = new[] { new MyAttackBehaviour { _collider = 1, state = "LeftPunch" } };
			anim.states["RightPunch"] = new[] { new MyAttackBehaviour { _collider = 2, state = "RightPunch" } };
			anim.states["Block"] = new[] { new MyAttackBehaviour { _collider = 3, state = "Block" } };
			anim.states["Dodg"] = new[] { new MyAttackBehaviour { doug = true, state = "Dodg" } };
			// Starts in Defense, a state with no behaviour entry here.
			anim.Play("Defense");
			opponent.AddComponent<Rigidbody>();
			opponent.AddComponent<AudioSource>();

			var ai = opponent.AddComponent<AIBoxer>();
			ai.Player = player;
			ai.speed = 1;
			// All five opponents are given the same two HUD images.
			ai.HealthBar = health;
			ai.StaminaBar = stamina;

			var colliders = opponent.AddComponent<EnemyColliders>();
			// The left and right gloves carry Damage and Recoil, while the block glove carries
			// Recoil only.
			colliders.left = Glove("LeftGlove", vHitBoxType.Damage | vHitBoxType.Recoil);
			colliders.right = Glove("RightGlove", vHitBoxType.Damage | vHitBoxType.Recoil);
			colliders.blockleft = Glove("BlockGlove", vHitBoxType.Recoil);
			colliders.Player = player;
			colliders.Pool = corner;
			colliders.Panel = koPanel;
			colliders.KOCounter = count;
			colliders.image = tap.tapImage;
			colliders.EnemyDemage = 25;
			// PlayerDemage rises with n, from 20 for Opponent1 to 40 for Opponent5, while
			// EnemyDemage stays at 25 for all.
			colliders.PlayerDemage = 15 + 5 * n;
			// Clips named count1 to count10.
			colliders.counts = Clips("count", 10);

			var entrance = opponent.AddComponent<enter>();
			entrance.entery = entry;
			entrance.Gp = hud;
			entrance.FightTxt = fightText;
			entrance.Opposite = opponent;
			entrance.skipPanel = skipPanel;
			entrance.enterBoxer = anim;
			entrance.bell = new AudioClip("bell");

			var head = Make("Head", opponent);
			head.AddComponent<BoxCollider>();
			var hit = head.AddComponent<EnemyHit>();
			hit.aiBoxer = ai;
			hit.anim = anim;
			hit.Particle = hitEffect;
			hit.pos = head.transform;
			hit.Player = player;
			hit.KO = ko;

			var dodgeZone = Make("DodgeZone", opponent);
			dodgeZone.AddComponent<BoxCollider>();
			var sense = dodgeZone.AddComponent<DougSen>();
			sense.anim = anim;
			sense.Player = player;
			return opponent;

			Collider Glove(string name, vHitBoxType type)
			{
				var glove = Make(name, opponent);
				var box = glove.AddComponent<BoxCollider>();
				// The box starts disabled; Glove returns the collider, not its object, because
				// that is what the EnemyColliders fields hold.
				box.enabled = false;
				var draw = glove.AddComponent<DrawBox>();
				draw.triggerType = type;
				// This is the player's Animator, not the opponent's.
				draw.anim = player.GetComponent<Animator>();
				draw.Player = player;
				draw.Particles = hitEffect;
				draw.pos = glove.transform;
				return box;
			}
		}
	}
}
