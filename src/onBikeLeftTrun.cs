/*
 * Tilts the bike the opposite way from OnBikeRightRotate while its UI button is held, rotating
 * about Vector3.right. OnBikeRightRotate also reads this class's static OnPress and applies its
 * slow airborne rotation and gravity change only when neither button is pressed, so this class has
 * no idle branch of its own.
 */
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;
public class onBikeLeftTrun : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
{
    public static bool OnPress;
    public bool OnGroundCollide;
    public GameObject bikeObj;
    public WheelCollider FrontWheel, BackWheel;

    public static float goundedSpeed;
    public Text GoldText;
    public AudioSource CoinSourse;
    void Start()
    {
        bikeObj = GameObject.Find("Bike");
        FrontWheel = GameObject.FindGameObjectWithTag("groundWheel").GetComponent<WheelCollider>();
        BackWheel = GameObject.FindGameObjectWithTag("groundWheel_two").GetComponent<WheelCollider>();
        CoinSourse = gameObject.AddComponent<AudioSource>();
        CoinSourse.clip = Resources.Load("coin") as AudioClip;

        CoinSourse.playOnAwake = false;
        CoinSourse.loop = true;
        CoinSourse.volume = 0.5f;
    }
    void Update()
    {
        // The step is 0.14 when any wheel is airborne and 0.07 otherwise.
        if (FrontWheel.isGrounded == false || BackWheel.isGrounded == false)
            goundedSpeed = 0.14f;
        else
            goundedSpeed = 0.07f;
        if (OnPress == true)
        {
            bikeObj.transform.RotateAround(Vector3.right, goundedSpeed);
            // Gold is collected only while the button is held and both wheels are off the ground;
            // unlike the right button, this one does not pause the coin audio on landing.
            if (FrontWheel.isGrounded == false && BackWheel.isGrounded == false)
            {
                GamePlayScript.isCollectGold = true;
                CoinSourse.volume = 1;
                CoinSourse.PlayOneShot(Resources.Load("coin") as AudioClip, 0.2f);
                print("GamePlayScript.isCollectGold   " + GamePlayScript.isCollectGold);

            }
            else if (FrontWheel.isGrounded == true && BackWheel.isGrounded == true)
            {
                GamePlayScript.isCollectGold = false;


            }

        }
        else
        {

        }

    }



    public void OnPointerDown(PointerEventData evetData)
    {
        OnPress = true;
    }
    public void OnPointerUp(PointerEventData evetData)

    {
        OnPress = false;
    }
}
