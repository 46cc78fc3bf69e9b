/*
 * Runs the loading screen: it resets the bike and character material colors, shows a random tip
 * and advances a slider. After a delay it loads the Gameplay scene or the Menu scene, depending on
 * MenuHandler.isLevelSelected. The AdMob banner tagged defaultBanner is removed on entry and shown
 * again as a medium rectangle before the scene changes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using admob;
public class loadingScript : MonoBehaviour
{
    public Slider loadingSlider;
    public Text text;
    public Material bikeMat;
    public Material CharacterMat;
    public string[] Info = new string[] { "Keep in mind. Speed control is very importent and be aware from hits ", "if you take stunt in air you will get more golds",
        " Fire hits is very dangerous it may cause of die ","Be aware from electric shock. Its very dangerous ","Enviorment will be change accoding to level",
    "Use bottom left buttons to rotate bike in air"
    };




    void Start()
    {
        Admob.Instance().removeBanner("defaultBanner");
        bikeMat.color = Color.white;
        CharacterMat.color = Color.white;
        // Random.Range with int arguments excludes the upper bound, so the index always falls
        // inside Info.
        text.text = Info [Random.Range(0, Info.Length)];
        loadingSlider.value = 0;
        StartCoroutine(WaitForSec());
    }

    // Update is called once per frame
    void Update()
    {
        // The value grows by 35 per second, and the slider's own range caps it.
        loadingSlider.value += Time.deltaTime * 35f;


    }
    IEnumerator WaitForSec()
    {
        if (MenuHandler.isLevelSelected == true)
        {
            yield return new WaitForSeconds(2);
            Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_CENTER, 0, "defaultBanner");

            if (Admob.Instance().isInterstitialReady())
            {
                // The next interstitial is requested right after one is shown.
                Admob.Instance().showInterstitial();
                Admob.Instance().loadInterstitial();
            }
            SceneManager.LoadScene("Gameplay");
        }
        else
        {
            yield return new WaitForSeconds(1);

            Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_CENTER, 0, "defaultBanner");
            StartCoroutine(WaitForSec());
            SceneManager.LoadScene("Menu");
        }
    }
}
