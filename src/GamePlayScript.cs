/*
 * Runs one gameplay scene: at load it reads saved prefs (gold, bike choice, level) to switch on
 * the chosen bike and level, sets the shared track materials' textures, and restores the music
 * state. Collider scripts call LevelFaild or LevelComplete, which pay out gold, play effects, then
 * after a delay nearly freeze time and show ads. UI buttons pause, resume, restart, quit or go to
 * the next level by loading scenes and writing prefs. Time scale, audio pause and the banner are
 * set together on each transition, so a changed path must restore all three.
 */
using Heyzap;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using admob;

public class GamePlayScript : MonoBehaviour {
	public static bool isCollectGold = false;
	public Text GoldText;
	public GameObject[] bikeHandler;
	public GameObject[] Leveled;
	Camera mainCamera;

	[Header("Panel Handler")]
	[Space(4)]
	public GameObject LevelCompletePanel;
	[Header("Panel Handler")]
	[Space(4)]
	public GameObject LevelFaildPanel;
	[Header("Panel Handler")]
	[Space(4)]
	public GameObject PausePanel;
	[Header("Panel Handler")]
	[Space(4)]
	public GameObject QuitPanel;
	public GameObject restartText;

	public RetryHandler handler;
	int level;
	public GameObject FinishFire;
	public EllipsoidParticleEmitter[] FinishFireParticals;
	public GameObject FinishPartical;
	public Button MusicBtn;
	public Sprite[] musicImage;

	[Header("Enviorment Handler")]
	public GameObject[] Enviorment;

	[Header("Matrial Handler")]
	[Space(3)]
	public Material Track_one;
	public Material Track_two;
	public Material ring;
	public Material hint;

	public Material skybox;
	public Material mountain;
	[Header("Texture Handler")]
	[Space(4)]
	public Texture[] Track_one_texture;
	public Texture[] Track_two_texture;
	public Texture[] ring_texture;
	public Texture[] hint_texture;
	public Texture[] skybox_texture;
	public Texture[] mountain_Texture;

	Animator FaddedAnimator;

	void Start () {
		AudioListener.volume = 0.1f;

		// Animator added at runtime; later transitions set its isFadded bool to fade the screen.
		FaddedAnimator = gameObject.AddComponent<Animator> ();
		FaddedAnimator.runtimeAnimatorController = Resources.Load("CF2-Rig") as RuntimeAnimatorController;

		isCollectGold = false;

		// A gold of 0, which is also what an unset key gives, shows "None" instead of a number.
		int gold = PlayerPrefs.GetInt ("gold");
		if (gold != 0)
			GoldText.text = gold.ToString ();
		else
			GoldText.text = "None";
		// 1 and 2 pick those bikes; any other value, including an unset 0, falls back to bike 0.
		int bikeNumber = PlayerPrefs.GetInt ("Bike");
		if (bikeNumber == 1)
			bikeHandler [1].SetActive (true);
		else if (bikeNumber == 2) {
			bikeHandler [2].SetActive (true);
		} else {
			bikeHandler [0].SetActive (true);
		}

        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
        AudioListener.pause = false;
		handler = GameObject.Find ("Scripts").GetComponent<RetryHandler> ();
		Time.timeScale = 1;
		// Level is 1-based: a saved 3 turns on Leveled[2], so it must be at least 1 and within the
		// array.
		level = PlayerPrefs.GetInt ("Level");
		Leveled [level - 1].SetActive (true);
		LevelHandler ();
		// Both branches set the volume, so the 0.1 at the top of Start is always replaced; sprite
		// 0 means music on and sprite 1 means off.
		if (MenuHandler.isMusic) {
			AudioListener.volume = 1;
			MusicBtn.image.sprite = musicImage [0];
			MenuHandler.isMusic = true;
		} else if (!MenuHandler.isMusic) {
			AudioListener.volume = 0;
			MusicBtn.image.sprite = musicImage [1];
			MenuHandler.isMusic = false;
		}
		// Emitters start off so the finish fire only shows once LevelC turns it on.
		FinishFire = GameObject.Find ("Finish");
		FinishFireParticals = FinishFire.GetComponentsInChildren<EllipsoidParticleEmitter> ();
		for (int i = 0; i < FinishFireParticals.Length; i++) {
			FinishFireParticals [i].emit = false;
		}
	}
   void Update(){
		// While the flag is set, one gold is added and saved on every frame, so the gain depends
		// on frame count.
		if (isCollectGold) {
			int gold = PlayerPrefs.GetInt ("gold");
			gold = gold + 1;
			GoldText.text = gold.ToString ();
			PlayerPrefs.SetInt ("gold", gold);
		}
   }

	/// <summary>
	/// Maps the level to one of four environments, for example level 3 gives 2 and water. Values of
	/// 30 and above match no branch and leave every environment off.
	/// </summary>
	void LevelHandler(){
		int Levels = level - 1;
		if(Levels == 0){Mountain ();}
		else if(Levels == 1){Mountain ();}
		else if(Levels == 2){water ();}
		else if(Levels == 3){water ();}
		else if(Levels == 4){forest ();}
		else if(Levels == 5){forest ();}
		else if(Levels == 6){city ();}
		else if(Levels == 7){city ();}
		else if(Levels == 8){Mountain ();}
		else if(Levels == 9){Mountain ();}
		else if(Levels == 10){water ();}
		else if(Levels == 11){water ();}
		else if(Levels == 12){forest ();}
		else if(Levels == 13){forest ();}
		else if(Levels == 14){city ();}
		else if(Levels == 15){city ();}
		else if(Levels == 16){Mountain ();}
		else if(Levels == 17){water ();}
		else if(Levels == 18){forest ();}
		else if(Levels == 19){city ();}
		else if(Levels == 20){city ();}
		else if(Levels == 21){forest ();}
		else if(Levels == 22){Mountain ();}
		else if(Levels == 23){Mountain ();}
		else if(Levels == 24){forest ();}
		else if(Levels == 25){water ();}
		else if(Levels == 26){city ();}
		else if(Levels == 27){Mountain ();}
		else if(Levels == 28){forest ();}
		else if(Levels == 29){forest ();}
	}

	/// <summary>
	/// Only Mountain and city change the mountain texture; water and forest leave it as the last
	/// call set it.
	/// </summary>
	void Mountain(){
		Enviorment [0].SetActive (true);
		Track_one.mainTexture = Track_one_texture [0];
		Track_two.mainTexture = Track_two_texture [0];
		ring.mainTexture = ring_texture [0];
		hint.mainTexture = hint_texture [0];
		mountain.mainTexture = mountain_Texture [0];
	}
	void water(){
		Enviorment [1].SetActive (true);
		Track_one.mainTexture = Track_one_texture [1];
		Track_two.mainTexture = Track_two_texture [1];
		ring.mainTexture = ring_texture [1];
		hint.mainTexture = hint_texture [1];
	}
	void forest(){
		Enviorment [2].SetActive (true);
		Track_one.mainTexture = Track_one_texture [2];
		Track_two.mainTexture = Track_two_texture [2];
		ring.mainTexture = ring_texture [2];
		hint.mainTexture = hint_texture [2];
	}
	void city(){
		Enviorment [3].SetActive (true);
		Track_one.mainTexture = Track_one_texture [3];
		Track_two.mainTexture = Track_two_texture [3];
		ring.mainTexture = ring_texture [3];
		hint.mainTexture = hint_texture [3];
		mountain.mainTexture = mountain_Texture [1];
	}
	public void LevelFaild(){
		StartCoroutine (LevelF ());
	}
	/// <summary>
	/// Effects and the failed panel show at once; the freeze and ads wait 5 seconds so the crash
	/// plays out first.
	/// </summary>
	IEnumerator LevelF(){
		Instantiate (FinishPartical, GameObject.Find("Bike").transform.position, GameObject.Find("Bike").transform.rotation);
		FaddedAnimator.SetBool ("isFadded", true);
		LevelFaildPanel.SetActive (true);
		yield return new WaitForSeconds(5f);
		// Time is slowed to nearly zero, not stopped, and the audio is paused at the same step.
		Time.timeScale = 0.000001f;
		AudioListener.pause = true;
		admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
		// One interstitial at most: the first network is tried, the second only if the first has
		// none ready; after showing, the next ad is loaded.
		if(HZInterstitialAd.IsAvailable())
		{
			HZInterstitialAd.show ();
			HZInterstitialAd.fetch ();
		}
		else if(Admob.Instance().isInterstitialReady())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial();
		}
	}
	public void LevelComplete(){
		print ("level Check  " + level);	
		// Only a new best level gives 1500 gold and raises CompletedLevel; a replayed level gives
		// 500. For example, with CompletedLevel 4, finishing level 5 stores 5 and adds 1500.
		if (PlayerPrefs.GetInt ("CompletedLevel") < level) {
			PlayerPrefs.SetInt ("CompletedLevel",level);
			PlayerPrefs.SetInt("gold",PlayerPrefs.GetInt("gold")+1500);
			GoldText.text = PlayerPrefs.GetInt ("gold").ToString ();
		} else {
			PlayerPrefs.SetInt("gold",PlayerPrefs.GetInt("gold")+500);
			GoldText.text = PlayerPrefs.GetInt ("gold").ToString ();
		}
		FaddedAnimator.SetBool ("isFadded", true);
		StartCoroutine (LevelC ());
	}
	IEnumerator LevelC(){
		// Each finish emitter starts, and a burst is spawned at its position.
		for (int i = 0; i < FinishFireParticals.Length; i++) {
			FinishFireParticals [i].emit = true;
			Instantiate (FinishPartical, FinishFireParticals[i].transform.position, FinishFireParticals[i].transform.rotation);	
		}

		LevelCompletePanel.SetActive (true);
		yield return new WaitForSeconds (4f);
		AudioListener.pause=true;
		Time.timeScale = 0.00001f;
		print ("Level Completed");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
		if(Advertisement.IsReady ())
		{
			Advertisement.Show ();
		}
		else if(Admob.Instance().isInterstitialReady())
		{
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial();
		}
	}
	/// <summary>
	/// Pausing uses the same near-zero time scale as the end screens; Resume sets it back to 1.
	/// </summary>
	public void OnPause(){
		AudioListener.pause = true;
		Time.timeScale = 0.00001f;
		PausePanel.SetActive (true);
		//Show the ad
		admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
		// If the first ad is ready, the other network is not tried.
		if(Advertisement.IsReady ())
		{
			Advertisement.Show ();
		}
		//Check if the ad is ready to play
		else if(HZInterstitialAd.IsAvailable())
		{
			HZInterstitialAd.show ();
			HZInterstitialAd.fetch ();
		}
	}
	public void Resume(){
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
		AudioListener.pause = false;
		Time.timeScale = 1;
		PausePanel.SetActive (false);
	}
	public void OnRestart(){
		restartText.SetActive (true);
		SceneManager.LoadScene ("Gameplay");
	}
	public void OnHome(){
		MenuHandler.isLevel = false;
		Time.timeScale = 1;
		MenuHandler.isLevelSelected = false;
		SceneManager.LoadScene ("loading");
	}
	public void OnQuit(){
		QuitPanel.SetActive (true);
	}
	public void Yes(){
		MenuHandler.isLevel = false;
		Time.timeScale = 1;
		MenuHandler.isLevelSelected = false;
		SceneManager.LoadScene ("loading");
	}
	public void No(){
		QuitPanel.SetActive (false);
	}
	/// <summary>
	/// Raises CompletedLevel as LevelComplete does, then adds one to Level so the next Start loads
	/// the following level.
	/// </summary>
	public void OnNextLevel(){
		if (PlayerPrefs.GetInt ("CompletedLevel") < level) {
			PlayerPrefs.SetInt ("CompletedLevel",level);
		}
		Time.timeScale = 1;
		MenuHandler.isLevel = true;
		MenuHandler.isLevelSelected = false;
		PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 1);
		restartText.SetActive (true);
		SceneManager.LoadScene ("loading");
	}
	public void WatchToContinue()
	{
		// Passes the number of pickups collected so far, kept in HitFailCollider.
		handler.RetryFuntion (HitFailCollider.retryCounter);
	}
	/// <summary>
	/// Toggles the shared music flag and keeps the volume and button sprite in line with it, using
	/// the same pairing as Start.
	/// </summary>
	public void OnMusicPress(){
		if (MenuHandler.isMusic) {
			AudioListener.volume = 0;
			MusicBtn.image.sprite = musicImage [1];
			MenuHandler.isMusic = false;
		} else if (!MenuHandler.isMusic) {
			AudioListener.volume = 1;
			MusicBtn.image.sprite = musicImage [0];
			MenuHandler.isMusic = true;
		}
	}
}
