/*
 * Runs the example's scenes through Engine frame by frame and checks what the game scripts leave
 * in scene objects, PlayerPrefs, Time, AudioListener and the captured console. All tests share the
 * static Engine, PlayerPrefs, Console and script flags, so parallel runs are turned off and the
 * constructor resets that state. Waits are counted in frames of 1/60 s from the frame that builds
 * a scene: a one-second delay set then runs about 60 frames later, and a scene it loads is built
 * one frame after that.
 */
using System.IO;
using System.Linq;
using admob;
using ControlFreak2;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads the example's scenes, runs frames and sends what the example's commands send.
public class GameTests
{
	readonly StringWriter output = new StringWriter();

	/// <summary>
	/// Resets what an earlier test may have changed; Time.time, Physics.gravity and the Admob
	/// singleton are left as they are, and delays only count from the current Time.time.
	/// </summary>
	public GameTests()
	{
		System.Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		AudioListener.pause = false;
		MenuHandler.isLevelSelected = MenuHandler.isLevel = false;
		GamePlayScript.isCollectGold = OnBikeRightRotate.OnPress = onBikeLeftTrun.OnPress = controlHub.isCrash = false;
		HitFailCollider.retryCounter = 0;
		Example.RegisterScenes();
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame(1 / 60f);
	}

	/// <summary>
	/// The single frame builds the pending scene and runs its Start and first Update.
	/// </summary>
	static void Load(string scene)
	{
		SceneManager.LoadScene(scene);
		Frames(1);
	}

	static T Script<T>(string name = "Scripts") => GameObject.Find(name).GetComponent<T>();
	/// <summary>
	/// RequireReceiver, so a missing method prints a warning into the captured output instead of
	/// failing.
	/// </summary>
	static void Send(string name, string method, object value = null) => GameObject.Find(name).SendMessage(method, value);

	static void Touch(string a, string b)
	{
		GameObject.Find(a).SendMessage("OnTriggerEnter", GameObject.Find(b).GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
		GameObject.Find(b).SendMessage("OnTriggerEnter", GameObject.Find(a).GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Level is stored before the scene loads; Play(3) shows Leveled[2], as checked below.
	/// </summary>
	static GamePlayScript Play(int level)
	{
		PlayerPrefs.SetInt("Level", level);
		Load("Gameplay");
		return Script<GamePlayScript>();
	}

	static void Ground(bool front, bool back)
	{
		GameObject.FindGameObjectWithTag("groundWheel").GetComponent<WheelCollider>().isGrounded = front;
		GameObject.FindGameObjectWithTag("groundWheel_two").GetComponent<WheelCollider>().isGrounded = back;
	}

	[Fact]
	public void LoadingShowsATipAndOpensTheMenuAfterOneSecond()
	{
		// The materials are dyed black and the scene reloaded; since Blank hands the same Material
		// objects to every scene, the reload must turn them white again.
		Load("loading");
		var loading = Script<loadingScript>("Loading");
		loading.bikeMat.color = loading.CharacterMat.color = Color.black;
		Load("loading");
		loading = Script<loadingScript>("Loading");
		Assert.Contains(loading.text.text, loading.Info);
		Assert.Equal(Color.white, loading.bikeMat.color);
		Assert.Equal(Color.white, loading.CharacterMat.color);
		// The reloaded scene has run 1 + 54 = 55 frames, about 0.92 s, so it is still loading; at
		// 65 frames, about 1.08 s, the one-second wait has passed and Menu is built.
		Frames(54);
		Assert.InRange(loading.loadingSlider.value, 32, 32.2);
		Assert.Equal("loading", Engine.scene);
		Frames(10);
		Assert.Equal("Menu", Engine.scene);
	}

	[Fact]
	public void LoadingWithALevelSelectedOpensGameplayAfterTwoSeconds()
	{
		MenuHandler.isLevelSelected = true;
		PlayerPrefs.SetInt("Level", 1);
		Load("loading");
		// 116 frames, about 1.93 s, is still loading; 126 frames, about 2.1 s, is past the
		// two-second wait.
		Frames(115);
		Assert.Equal("loading", Engine.scene);
		Frames(10);
		Assert.Equal("Gameplay", Engine.scene);
	}

	[Fact]
	public void MenuShowsGoldUnlockedLevelsAndTheMenuPanel()
	{
		// With two levels completed the first three buttons are unlocked and the fourth locked;
		// the completed ones are black and the next one cyan.
		PlayerPrefs.SetInt("CompletedLevel", 2);
		PlayerPrefs.SetInt("gold", 700);
		Load("Menu");
		var menu = Script<MenuHandler>();
		Assert.Equal("700", menu.GoldCollect.text);
		Assert.Equal(new[] { true, true, true, false }, menu.LevelButton.Take(4).Select(b => b.interactable));
		Assert.Equal(new[] { Color.black, Color.black, Color.cyan }, menu.LevelButton.Take(3).Select(b => b.image.color));
		Assert.True(menu.MenuPanel.activeSelf);
		Assert.False(menu.LevelPanel.activeSelf);
		// Blank gives LevelButton 30 entries, so completing 30 unlocks every one.
		PlayerPrefs.SetInt("CompletedLevel", menu.LevelButton.Length);
		Load("Menu");
		menu = Script<MenuHandler>();
		Assert.All(menu.LevelButton, b => Assert.True(b.interactable && b.image.color.Equals(Color.black)));
		Assert.True(menu.MenuPanel.activeSelf);
	}

	[Fact]
	public void GoldUnlocksBikesAndCompletedLevelsMoveTheScrollbar()
	{
		PlayerPrefs.SetInt("gold", 10001);
		Load("Menu");
		Assert.True(PlayerPrefs.HasKey("bike_1"));
		Assert.False(PlayerPrefs.HasKey("bike_2"));
		PlayerPrefs.SetInt("gold", 25001);
		Load("Menu");
		Assert.True(PlayerPrefs.HasKey("bike_2"));
		// Completed-level counts paired with the scrollbar value the menu must set, e.g. 9
		// completed gives 0.38.
		var bands = new[] { (4, 0f), (5, 0.2f), (9, 0.38f), (14, 0.55f), (19, 0.72f), (24, 0.9f), (26, 1f) };
		foreach (var (completed, value) in bands)
		{
			PlayerPrefs.SetInt("CompletedLevel", completed);
			Load("Menu");
			Assert.Equal(value, Script<MenuHandler>().LevelScrollBar.value);
		}
	}

	[Fact]
	public void PlayOpensAndBackClosesTheLevelPanel()
	{
		Load("Menu");
		var menu = Script<MenuHandler>();
		Send("Scripts", "onPlay");
		Assert.True(menu.LevelPanel.activeSelf);
		Send("Scripts", "OnBack");
		Assert.False(menu.LevelPanel.activeSelf);
	}

	[Fact]
	public void SelectingALevelWithoutBikeSelectionOpensThatLevel()
	{
		Load("Menu");
		// Level 4 is stored and the bike question shown; NoBikeSelection reaches loading on the
		// next frame, and 125 frames pass its two-second wait into Gameplay with Leveled[3] on.
		Send("Scripts", "LevelSelect", 4);
		Assert.Equal(4, PlayerPrefs.GetInt("Level"));
		Assert.True(Script<MenuHandler>().BikeSelectionInfo.activeSelf);
		Send("Scripts", "NoBikeSelection");
		Frames(1);
		Assert.Equal("loading", Engine.scene);
		Frames(125);
		Assert.True(Script<GamePlayScript>().Leveled[3].activeSelf);
	}

	[Fact]
	public void BikeSelectionShowsLockedBikesAndStartsWithAnUnlockedOne()
	{
		PlayerPrefs.SetInt("Level", 1);
		Load("Menu");
		var menu = Script<MenuHandler>();
		Send("Scripts", "onYesBikeSelect");
		Assert.True(menu.BikegameObject.activeSelf && menu.BikeSelection.activeSelf);
		// NextBikeButton shows in the following frame: bike 1 with its lock and a price of 10,000,
		// while Bike stays 0 until bike_1 is stored; then one frame sets it to 1.
		Send("Scripts", "NextBikeButton");
		Frames(1);
		Assert.True(menu.Bikes[1].activeSelf && menu.LockImage.activeSelf);
		Assert.False(menu.Bikes[0].activeSelf);
		Assert.Equal("10,000", menu.GoldText.text);
		Assert.Equal(0, PlayerPrefs.GetInt("Bike"));
		PlayerPrefs.SetInt("bike_1", 1);
		Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("Bike"));
		Send("Scripts", "onSelectionBike");
		Frames(127);
		Assert.True(Script<GamePlayScript>().bikeHandler[1].activeSelf);
	}

	[Fact]
	public void RateUsAndMoreOpenTheStorePages()
	{
		Load("Menu");
		Send("Scripts", "RateUs");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", output.ToString());
		Send("Scripts", "More");
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=", output.ToString());
	}

	[Fact]
	public void QuitInTheMenuAsksFirst()
	{
		Load("Menu");
		var menu = Script<MenuHandler>();
		Send("Scripts", "OnQuit");
		Assert.True(menu.QuitPanel.activeSelf);
		Send("Scripts", "No");
		Assert.False(menu.QuitPanel.activeSelf);
		// The stub prints Application.Quit, so its absence shows No did not quit.
		Assert.DoesNotContain("Application.Quit", output.ToString());
		Send("Scripts", "Yes");
		Assert.Contains("Application.Quit", output.ToString());
	}

	[Fact]
	public void MusicButtonTurnsTheSoundOffAndOn()
	{
		PlayerPrefs.SetInt("Level", 1);
		foreach (var scene in new[] { "Menu", "Gameplay" })
		{
			Load(scene);
			// Both scripts have musicImage and MusicBtn, so dynamic reads them from either; two
			// presses leave the volume at 1 for the next scene.
			dynamic script = scene == "Menu" ? Script<MenuHandler>() : Script<GamePlayScript>();
			Assert.Equal(1f, AudioListener.volume);
			Send("Scripts", "OnMusicPress");
			Assert.Equal(0f, AudioListener.volume);
			Assert.Same(script.musicImage[1], script.MusicBtn.image.sprite);
			Send("Scripts", "OnMusicPress");
			Assert.Equal(1f, AudioListener.volume);
			Assert.Same(script.musicImage[0], script.MusicBtn.image.sprite);
		}
	}

	[Fact]
	public void GameplayShowsTheStoredBikeLevelEnvironmentAndGold()
	{
		PlayerPrefs.SetInt("gold", 1234);
		PlayerPrefs.SetInt("Bike", 2);
		var game = Play(3);
		Assert.True(game.bikeHandler[2].activeSelf);
		Assert.False(game.bikeHandler[0].activeSelf);
		Assert.True(game.Leveled[2].activeSelf);
		Assert.Equal("1234", game.GoldText.text);
		// The two FinishFire children built in Gameplay, with their emitters off at the start.
		Assert.Equal(2, game.FinishFireParticals.Length);
		Assert.All(game.FinishFireParticals, p => Assert.False(p.emit));
	}

	[Fact]
	public void EachEnvironmentTurnsOnWithItsTextures()
	{
		// Levels 1, 3, 5 and 7 turn on environments 0 to 3, each with only its own textures;
		// mountain is checked for environments 0 and 3 only, as mountain_Texture[0] and [1].
		foreach (var (level, environment) in new[] { (1, 0), (3, 1), (5, 2), (7, 3) })
		{
			var game = Play(level);
			Assert.Equal(new[] { environment }, Enumerable.Range(0, 4).Where(i => game.Enviorment[i].activeSelf));
			Assert.Same(game.Track_one_texture[environment], game.Track_one.mainTexture);
			Assert.Same(game.Track_two_texture[environment], game.Track_two.mainTexture);
			Assert.Same(game.ring_texture[environment], game.ring.mainTexture);
			Assert.Same(game.hint_texture[environment], game.hint.mainTexture);
			if (environment != 1 && environment != 2)
				Assert.Same(game.mountain_Texture[environment / 3], game.mountain.mainTexture);
		}
	}

	[Fact]
	public void TiltButtonsTurnTheBikeAndEarnGoldInTheAir()
	{
		Play(1);
		var bike = GameObject.Find("Bike").transform;
		// No wheel is grounded, so holding right for 10 frames tilts the bike to a negative x and
		// earns gold, one more per further frame.
		Send("RightButton", "OnPointerDown");
		Frames(10);
		Assert.True(bike.rotation.x < 0);
		int gold = PlayerPrefs.GetInt("gold");
		Assert.True(gold > 0);
		Frames(1);
		Assert.Equal(gold + 1, PlayerPrefs.GetInt("gold"));
		Assert.Equal((gold + 1).ToString(), Script<GamePlayScript>().GoldText.text);
		Send("RightButton", "OnPointerUp");
		bike.rotation = Quaternion.identity;
		Send("LeftButton", "OnPointerDown");
		Frames(10);
		Assert.True(bike.rotation.x > 0);
		// One frame after release the gold stops rising, as the next 5 frames show.
		Send("LeftButton", "OnPointerUp");
		Frames(1);
		gold = PlayerPrefs.GetInt("gold");
		Frames(5);
		Assert.Equal(gold, PlayerPrefs.GetInt("gold"));
	}

	[Fact]
	public void GoldInTheAirFollowsTheWheels()
	{
		Play(1);
		Send("RightButton", "OnPointerDown");
		// With only the front wheel down, isCollectGold keeps whatever it is set to; both wheels
		// down clear it.
		Ground(true, false);
		foreach (var flag in new[] { true, false })
		{
			GamePlayScript.isCollectGold = flag;
			Frames(1);
			Assert.Equal(flag, GamePlayScript.isCollectGold);
		}
		GamePlayScript.isCollectGold = true;
		Ground(true, true);
		Frames(1);
		Assert.False(GamePlayScript.isCollectGold);
		Send("RightButton", "OnPointerUp");
		Ground(false, false);
		var bike = GameObject.Find("Bike").transform;
		// Released in the air at x rotation 0.1: one frame brings x into 0.09–0.0999, sets gravity
		// to (0, -26, 0) and clears isCollectGold.
		bike.rotation = new Quaternion(0.1f, 0, 0, 0.995f);
		GamePlayScript.isCollectGold = true;
		Frames(1);
		Assert.InRange(bike.rotation.x, 0.09f, 0.0999f);
		Assert.Equal(new Vector3(0, -26, 0), Physics.gravity);
		Assert.False(GamePlayScript.isCollectGold);
	}

	[Fact]
	public void HittingAnObstacleFailsTheLevelAndPausesFiveSecondsLater()
	{
		var game = Play(1);
		Touch("Bike", "Rock");
		Assert.True(game.LevelFaildPanel.activeSelf);
		Assert.True(controlHub.isCrash);
		// 296 frames, about 4.93 s, still run at full speed; by 306, about 5.1 s, time is nearly
		// stopped and sound paused.
		Frames(295);
		Assert.Equal(1, Time.timeScale);
		Frames(10);
		Assert.True(Time.timeScale < 0.001f);
		Assert.True(AudioListener.pause);
	}

	[Fact]
	public void HazardsCycleTheFireAndFailTheLevel()
	{
		var game = Play(1);
		var fire = Script<LevelFaildCollider>("Fire");
		var flames = fire.ParticalsSystems[0].GetComponent<EllipsoidParticleEmitter>();
		Assert.True(flames.emit && fire.FireCollider[0].activeSelf);
		// The fire is on at first, off after 485 frames, about 8.1 s, and on again 300 frames
		// later.
		Frames(485);
		Assert.False(flames.emit || fire.FireCollider[0].activeSelf);
		Frames(300);
		Assert.True(flames.emit && fire.FireCollider[0].activeSelf);
		var line = GameObject.FindGameObjectWithTag("electric").GetComponent<LineRenderer>();
		Assert.False(line.enabled);
		// Touching Electric turns its line on, blackens the shared bike and character materials
		// and fails the level; touching Fire then lights the bike fire.
		Touch("Bike", "Electric");
		Assert.True(line.enabled);
		Assert.Equal(Color.black, fire.bikeMat.color);
		Assert.Equal(Color.black, fire.CharacterMat.color);
		Assert.True(game.LevelFaildPanel.activeSelf && controlHub.isCrash);
		var bikeFire = fire.BikeFireCollider[0].GetComponent<EllipsoidParticleEmitter>();
		Assert.False(bikeFire.emit);
		Touch("Bike", "Fire");
		Assert.True(bikeFire.emit);
	}

	[Fact]
	public void TheElectricHazardMovesBackAndForth()
	{
		Play(1);
		var electric = GameObject.Find("Electric").transform;
		Frames(50);
		Assert.InRange(electric.position.x, -8f, -7f);
		Frames(60);
		Assert.InRange(electric.position.x, -3f, -1f);
		Frames(60);
		Assert.InRange(electric.position.x, -8f, -7f);
		Assert.Equal(0, electric.position.y);
	}

	[Fact]
	public void APickupChangesTheBikeAndGivesOneRetry()
	{
		Play(1);
		var hit = Script<HitFailCollider>("Bike");
		// A pickup sets a BikeTexture entry, gives one retry and leaves three clones of the
		// PickUpParticals placeholder at the listed positions; a second pickup adds no retry.
		Touch("Bike", "Pickup");
		Assert.Contains(hit.bikeMat.mainTexture, hit.BikeTexture);
		Assert.Equal(1, HitFailCollider.retryCounter);
		var particles = Engine.objects.Where(o => o.name == "PickUpParticals(Clone)").Select(o => o.transform.position);
		Assert.Equal(new[] { new Vector3(0, 0, 0), new Vector3(0, 1, 0), new Vector3(1, 0, 0) }, particles);
		Touch("Bike", "Pickup");
		Assert.Equal(1, HitFailCollider.retryCounter);
	}

	[Fact]
	public void WatchToContinueSpendsARetryAndGoesOn()
	{
		var game = Play(1);
		Touch("Bike", "Pickup");
		// The pickup gives the retry that WatchToContinue spends; the failed state is cleared and
		// the five-second pause never comes.
		Touch("Bike", "Rock");
		Send("Scripts", "WatchToContinue");
		Assert.False(game.LevelFaildPanel.activeSelf);
		Assert.False(controlHub.isCrash);
		Assert.Equal(0, HitFailCollider.retryCounter);
		Assert.False(Script<Animator>().GetBool("isFadded"));
		Frames(320);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void WatchToContinueWithoutARetryChangesNothing()
	{
		var game = Play(1);
		Touch("Bike", "Rock");
		Send("Scripts", "WatchToContinue");
		Assert.True(game.LevelFaildPanel.activeSelf && controlHub.isCrash);
		Frames(305);
		Assert.True(Time.timeScale < 0.001f);
	}

	[Fact]
	public void TheFinishLineCompletesTheLevel()
	{
		PlayerPrefs.SetInt("gold", 100);
		var game = Play(1);
		// Finishing level 1 the first time marks it completed and adds 1500 gold, 100 becoming
		// 1600; the pause comes about 4 s later.
		Touch("Bike", "FinishLine");
		Assert.True(game.LevelCompletePanel.activeSelf);
		Assert.All(game.FinishFireParticals, p => Assert.True(p.emit));
		Assert.Equal(1, PlayerPrefs.GetInt("CompletedLevel"));
		Assert.Equal(1600, PlayerPrefs.GetInt("gold"));
		Assert.Equal("1600", game.GoldText.text);
		Frames(235);
		Assert.Equal(1, Time.timeScale);
		Frames(10);
		Assert.True(Time.timeScale < 0.001f);
		Assert.True(AudioListener.pause);
	}

	[Fact]
	public void FinishingACompletedLevelAgainGivesLess()
	{
		// Level 3 with 5 already completed adds only 500 gold and leaves CompletedLevel at 5.
		PlayerPrefs.SetInt("CompletedLevel", 5);
		Play(3);
		Touch("Bike", "FinishLine");
		Assert.Equal(500, PlayerPrefs.GetInt("gold"));
		Assert.Equal(5, PlayerPrefs.GetInt("CompletedLevel"));
	}

	[Fact]
	public void PauseAndResume()
	{
		var game = Play(1);
		Send("Scripts", "OnPause");
		Assert.True(game.PausePanel.activeSelf && AudioListener.pause);
		Assert.True(Time.timeScale < 0.001f);
		Send("Scripts", "Resume");
		Assert.False(game.PausePanel.activeSelf || AudioListener.pause);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void RestartReloadsGameplay()
	{
		var game = Play(1);
		Send("Scripts", "OnRestart");
		Assert.True(game.restartText.activeSelf);
		Frames(1);
		Assert.Equal("Gameplay", Engine.scene);
		Assert.NotSame(game, Script<GamePlayScript>());
	}

	[Fact]
	public void HomeAndQuitGoBackToTheMenu()
	{
		// In Gameplay, OnHome and the quit panel's Yes both go through loading to the menu, 65
		// frames passing its one-second wait.
		foreach (var button in new[] { "OnHome", "Yes" })
		{
			var game = Play(1);
			Send("Scripts", "OnQuit");
			Assert.True(game.QuitPanel.activeSelf);
			Send("Scripts", "No");
			Assert.False(game.QuitPanel.activeSelf);
			Send("Scripts", button);
			Frames(1);
			Assert.Equal("loading", Engine.scene);
			Frames(65);
			Assert.True(Script<MenuHandler>().MenuPanel.activeSelf);
		}
	}

	[Fact]
	public void NextLevelReturnsToTheLevelPanelWithTheNextLevelUnlocked()
	{
		Play(1);
		Touch("Bike", "FinishLine");
		Send("Scripts", "OnNextLevel");
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Frames(1);
		Assert.Equal("loading", Engine.scene);
		Frames(65);
		var menu = Script<MenuHandler>();
		Assert.True(menu.LevelPanel.activeSelf);
		Assert.True(menu.LevelButton[1].interactable);
		Assert.False(menu.LevelButton[2].interactable);
	}

	[Fact]
	public void SpaceStartsTheCar()
	{
		Play(1);
		var car = Script<carScript>("Car");
		Frames(1);
		Assert.Equal(0, car.wheelRR.motorTorque);
		// Torque is 0 before Space; the key is down on the next frame, after which both rear
		// wheels get enginePower, 800.
		CF2Input.Press(KeyCode.Space);
		Frames(5);
		Assert.Equal(800, car.wheelRR.motorTorque);
		Assert.Equal(800, car.wheelRL.motorTorque);
	}

	[Fact]
	public void ThePathLinksItsPointsInOrder()
	{
		Play(1);
		// Three points give two lines, each from one point to the next, in Vector3's one-decimal
		// format.
		Send("Path", "OnDrawGizmos");
		var lines = output.ToString().Split('\n').Where(l => l.StartsWith("Gizmos.DrawLine"));
		Assert.Equal(new[] { "Gizmos.DrawLine (10.0, 0.0, 0.0) (20.0, 1.0, 0.0)", "Gizmos.DrawLine (20.0, 1.0, 0.0) (30.0, 2.0, 0.0)" }, lines);
	}

	[Fact]
	public void AdButtonsShowTheirAds()
	{
		Load("Menu");
		Send("Scripts", "OnNativeAdsssssss");
		Assert.Subset(Admob.Instance().banners, new[] { "Native1", "Native3" }.ToHashSet());
		Send("Scripts", "RemoveNative");
		Assert.DoesNotContain("Native1", Admob.Instance().banners);
		Assert.DoesNotContain("Native3", Admob.Instance().banners);
		// Admob is one instance kept across tests and may have used its interstitial, so all three
		// ads are loaded; Admob and Heyzap are ready only from the next frame, hence Frames(1).
		Advertisement.Load();
		Admob.Instance().loadInterstitial();
		HZInterstitialAd.fetch();
		Frames(1);
		foreach (var button in new[] { "OnUnity", "Admob", "OnHayzap" })
			Send("Scripts", button);
		Assert.Contains("Unity ad shown", output.ToString());
		Assert.Contains("AdMob interstitial shown", output.ToString());
		Assert.Contains("Heyzap interstitial shown", output.ToString());
	}
}
