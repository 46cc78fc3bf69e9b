/*
 * Runs the main menu scene: it sets up level buttons, the level list scroll position, music state,
 * ad banners and bike unlocks from saved PlayerPrefs values, then responds to UI button callbacks.
 * The level buttons lead to a choice of skipping or opening bike selection, and either way the
 * "loading" scene is loaded after "Level" and possibly "Bike" are saved. While running, the bike
 * preview is refreshed every frame from bikeCounter, which the next and back buttons change.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using admob;


public class MenuHandler : MonoBehaviour
{
    
	public Scrollbar LevelScrollBar;

	public Material bikeMat;

	public Material CharacterMat;

	[Header ("Bike Selection Handler")]
	[Space (5)]
    public GameObject BikegameObject;

    public GameObject[] Bikes;
    public int bikeCounter;

    public Button RightBike;

    public Button LeftBike;

    public GameObject LockImage;

    public Button SelectBikeButton;

    public Text GoldText,GoldCollect;

    public AudioClip buttonSound;

    public GameObject firstImage;

    public GameObject MenuPanel, LevelPanel, QuitPanel;

    public GameObject BikeSelectionInfo, BikeSelection;

    public Button[] LevelButton;

    public bool istrue;

    /// <summary>
    /// Static, so its value survives the scene load; both handlers that load the "loading" scene
    /// set it to true first.
    /// </summary>
    public static bool isLevelSelected;

    /// <summary>
    /// Static flag read once in Start to choose whether the scene opens on the level panel or on
    /// the main menu.
    /// </summary>
    public static bool isLevel = false;

    private AudioSource ButtonClickSound;
    [Header ("Music Handler")]
    public static bool isMusic;
    public Button MusicBtn;
    public Sprite[] musicImage;


    // Use this for initialization
    void Start () {

		bikeMat.color = Color.white;
		CharacterMat.color = Color.white;
        
        bikeCounter = 0;
        // Added at runtime and shared by the button handlers; playOnAwake is off so it only sounds
        // when a handler calls Play.
        ButtonClickSound = gameObject.AddComponent<AudioSource>();
        ButtonClickSound.clip  = buttonSound;
        ButtonClickSound.playOnAwake = false;
        // Time.timeScale is global and carries across scene loads, so it is reset here to run the
        // menu at normal speed.
        Time.timeScale = 1;

        int gold = PlayerPrefs.GetInt("gold");

        // A missing "gold" key also reads as 0 through GetInt's default, so a new player sees
        // "None".
        if (gold != 0)
        {
            GoldCollect.text = gold.ToString();

        }
        else
        {
            GoldCollect.text = "None";
        }


        // The level panel stays active while its buttons and scrollbar are set up below, and is
        // hidden again once they are set.
        LevelPanel.SetActive(true);


        print(PlayerPrefs.GetInt("CompletedLevel")+" Level Completed Printed");

        // Unlocks every completed level plus the next one, capped at the button count; for example
        // CompletedLevel 3 makes buttons 0 to 3 interactable.
        for (int i = 0; i < PlayerPrefs.GetInt("CompletedLevel") + 1 && i < LevelButton.Length; i++)
        {

            LevelButton[i].interactable = true;
        }

        // Completed levels are drawn black; with CompletedLevel 3 that is buttons 0, 1 and 2.
        for (int i = 0; i < PlayerPrefs.GetInt("CompletedLevel"); i++)
        {
            LevelButton[i].image.color = Color.black;
        }

        // Highlights the next level to play in cyan; the bound check skips this once every level
        // is completed.
        if (PlayerPrefs.GetInt("CompletedLevel") < LevelButton.Length)
            LevelButton[PlayerPrefs.GetInt("CompletedLevel")].image.color = Color.cyan;



        // Chooses a scroll position band from progress; for example CompletedLevel 10 falls in the
        // 9 to 13 band and gives 0.38, while 0 to 4 gives 0.
        if (PlayerPrefs.GetInt("CompletedLevel") > 4 && PlayerPrefs.GetInt("CompletedLevel") <= 8)
        {
            
            LevelScrollBar.value = 0.2f;
        }
        else if(PlayerPrefs.GetInt("CompletedLevel") > 8 && PlayerPrefs.GetInt("CompletedLevel") <= 13)
        {
            
            LevelScrollBar.value = 0.38f;
        }
        else if (PlayerPrefs.GetInt("CompletedLevel") > 13 && PlayerPrefs.GetInt("CompletedLevel") <= 18)
        {
            
            LevelScrollBar.value = 0.55f;            
        }
        else if (PlayerPrefs.GetInt("CompletedLevel") > 18 && PlayerPrefs.GetInt("CompletedLevel") <= 23)
        {
            
            LevelScrollBar.value = 0.72f;            
        }
        else if (PlayerPrefs.GetInt("CompletedLevel") > 23 && PlayerPrefs.GetInt("CompletedLevel") <= 25)
        {
            
            LevelScrollBar.value = 0.9f;            
        }
        else if(PlayerPrefs.GetInt("CompletedLevel") > 25)
        {
            LevelScrollBar.value = 1f;
        }
        else
        {
            LevelScrollBar.value = 0;
        }

        LevelPanel.SetActive(false);


        // Because isMusic is set false just before the check, the second branch always runs:
        // volume becomes 1, the sprite becomes musicImage[0] and isMusic ends true.
        isMusic = false;

        if(isMusic == true){
            AudioListener.volume = 0f;
            MusicBtn.image.sprite = musicImage[1];
            isMusic = false;
        }else if(isMusic == false){
            AudioListener.volume = 1f;
            MusicBtn.image.sprite = musicImage[0];
            isMusic = true;
        }

        // Returning with isLevel true opens the level list directly with a top-left banner;
        // otherwise the main menu opens with a bottom-left medium rectangle.
        if (isLevel == true)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "defaultBanner");
            LevelPanel.SetActive(true);

            BikeSelection.SetActive(false); BikeSelectionInfo.SetActive(false);
            BikegameObject.SetActive(false);

        }
        else if (isLevel == false)
        {
            Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.BOTTOM_LEFT, 0,
                                   "defaultBanner");
            MenuPanel.SetActive(true);
            LevelPanel.SetActive(false);
            BikeSelection.SetActive(false);
            BikeSelectionInfo.SetActive(false);
            BikegameObject.SetActive(false);

        }

        print("Debug..........  " + gold);

        // Thresholds are strict: 30000 gold unlocks both bikes, while exactly 10000 unlocks
        // neither; the stored value 1 is not read back, since only the key's presence is checked.
        if (gold >10000)
        {
            PlayerPrefs.SetInt("bike_1" ,1);
        }
        if (gold > 25000)
        {
            PlayerPrefs.SetInt("bike_2", 1);
        }


    }

    // Update is called once per frame
    void Update()
    {

        // Runs every frame, so the preview, lock state and price follow bikeCounter as soon as the
        // next or back button changes it.
        BikeSelectionHandler();



    }

  

    void BikeSelectionHandler()
    {

        // Disabling the arrow buttons at the ends keeps bikeCounter within 0 to 2, matching the
        // three Bikes entries indexed below.
        if (bikeCounter > 1)
        {
            RightBike.interactable = false;

        }
        else
        {
            RightBike.interactable = true;
        }

        if(bikeCounter < 1)
        {
            LeftBike.interactable = false;
        }
        else
        {
            LeftBike.interactable = true;
        }

        if ( bikeCounter == 0) {

            Bikes[0].SetActive(true);
            Bikes[1].SetActive(false);
            Bikes[2].SetActive(false);

            // "Bike" is written only when the shown bike is unlocked, so browsing to a locked bike
            // leaves the earlier saved choice in place.
            PlayerPrefs.SetInt("Bike", 0);

            SelectBikeButton.interactable = true;
            LockImage.SetActive(false);

            GoldText.text = "None";


        }
        else if(bikeCounter == 1)
        {
            Bikes[0].SetActive(false);
            Bikes[1].SetActive(true);
            Bikes[2].SetActive(false);

            if (PlayerPrefs.HasKey("bike_1"))
            {

                SelectBikeButton.interactable = true;
                LockImage.SetActive(false);
                PlayerPrefs.SetInt("Bike", 1);

                GoldText.text = "None";
            }
            else
            {
                SelectBikeButton.interactable = false;
                LockImage.SetActive(true);

                // Displays the gold price only; the actual unlock happens in Start when the saved
                // gold exceeds the threshold.
                GoldText.text = "10,000";
            }
        }
        else
        {
            Bikes[0].SetActive(false);
            Bikes[1].SetActive(false);
            Bikes[2].SetActive(true);

            if (PlayerPrefs.HasKey("bike_2"))
            {

                SelectBikeButton.interactable = true;
                LockImage.SetActive(false);
                PlayerPrefs.SetInt("Bike", 2);


                GoldText.text = "None";
            }
            else
            {
                SelectBikeButton.interactable = false;
                LockImage.SetActive(true);

                GoldText.text = "25,000";
            }
        }
    }

    /// <summary>
    /// Skips bike choice and loads the next scene with whatever "Bike" already holds.
    /// </summary>
    public void NoBikeSelection()
    {
        isLevelSelected = true;
        SceneManager.LoadScene("loading");
    }

    public void onYesBikeSelect()
    {
        BikeSelectionInfo.SetActive(false);
        MenuPanel.SetActive(false);
        LevelPanel.SetActive(false);
        BikegameObject.SetActive(true);
        BikeSelection.SetActive(true);


    }
    
    public void onSelectionBike()
    {
        isLevelSelected = true;
        SceneManager.LoadScene("loading");// The bikes are Calling From here......
    }
    /// <summary>
    /// Returns from the bike selection prompt or view to the menu with the level list shown.
    /// </summary>
    public void OnBackToLevel()
    {
        MenuPanel.SetActive(true);
        LevelPanel.SetActive(true);
        BikeSelectionInfo.SetActive(false);
        BikeSelection.SetActive(false);
    }

    public void onPlay()
    {
        ButtonClickSound.Play();
        LevelPanel.SetActive(true);

        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "defaultBanner");

    }

    public void RateUs()
    {

        ButtonClickSound.Play();

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bike.stunt.tricks.free.apps");

    }
    public void More()
    {
        ButtonClickSound.Play();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");


    }



    public void OnQuit()
    {
        ButtonClickSound.Play();
        QuitPanel.SetActive(true);
    }

    public void Yes()
    {

        Application.Quit();
    }

    public void No()
    {
        QuitPanel.SetActive(false);
    }

    /// <summary>
    /// Saves the chosen level index, then shows the prompt asking whether to pick a bike before
    /// playing.
    /// </summary>
    public void LevelSelect(int levSelect)
    {

        ButtonClickSound.Play();
        PlayerPrefs.SetInt("Level", levSelect);

        BikeSelectionInfo.SetActive(true);

    }

    /// <summary>
    /// Restores the same banner layout that Start uses when it opens on the main menu.
    /// </summary>
    public void OnBack()
    {
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.BOTTOM_LEFT, 0,
                               "defaultBanner");

        LevelPanel.SetActive(false);
    }

    /// <summary>
    /// Toggles sound: when on, it mutes the listener and shows musicImage[1]; when off, it restores
    /// volume 1 and musicImage[0].
    /// </summary>
    public void OnMusicPress()
    {
        if (isMusic == true)
        {
            AudioListener.volume = 0f;
            MusicBtn.image.sprite = musicImage[1];
            isMusic = false;
        }
        else if (isMusic == false)
        {
            AudioListener.volume = 1f;
            MusicBtn.image.sprite = musicImage[0];
            isMusic = true;
        }
    }

    /// <summary>
    /// No bounds check here; the range is kept by BikeSelectionHandler disabling RightBike once
    /// bikeCounter exceeds 1.
    /// </summary>
    public void NextBikeButton()
    {
        bikeCounter += 1;
    }

    public void BackBikeButton()
    {
        bikeCounter -= 1;
    }

}
