/*
 * Tilts the bike one way while its UI button is held and, together with onBikeLeftTrun, decides
 * whether gold is collected. Pointer events set the static OnPress, and Update reads it each frame
 * along with both wheels' grounded state. Holding the button while both wheels are off the ground
 * sets GamePlayScript.isCollectGold; landing, or releasing both buttons, clears it.
 */
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;
public class OnBikeRightRotate : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
{
	public static bool OnPress;
	public bool OnGroundCollide;
	public GameObject bikeObj;
	public WheelCollider FrontWheel, BackWheel;
	public static float goundedSpeed;
	public Text GoldText;
	public AudioSource CoinSourse;
	bool  issoundPlay;
	void Start()
	{
		bikeObj = GameObject.Find("Bike");
		FrontWheel = GameObject.FindGameObjectWithTag("groundWheel").GetComponent<WheelCollider>();
		BackWheel = GameObject.FindGameObjectWithTag("groundWheel_two").GetComponent<WheelCollider>();

		CoinSourse = gameObject.AddComponent<AudioSource>();
		CoinSourse.clip = Resources.Load("coin") as AudioClip;
		CoinSourse.playOnAwake = false;
		CoinSourse.loop = true;
		CoinSourse.volume = 0.2f;


	}


	void Update()
	{

		// The rotation step doubles from 0.07 to 0.14 whenever at least one wheel is off the
		// ground.
		if (FrontWheel.isGrounded == false || BackWheel.isGrounded == false)
		{
			goundedSpeed = 0.14f;
		}
		else
			goundedSpeed = 0.07f;

		if (OnPress == true)
		{
			bikeObj.transform.RotateAround(Vector3.left,   goundedSpeed);
		     if (FrontWheel.isGrounded == false && BackWheel.isGrounded == false)
			{
				GamePlayScript.isCollectGold = true;
				CoinSourse.PlayOneShot(Resources.Load("coin") as AudioClip,0.5f);
				print("GamePlayScript.isCollectGold   " + GamePlayScript.isCollectGold);
				
			}
			else if (FrontWheel.isGrounded == true && BackWheel.isGrounded == true)
			{
				CoinSourse.Pause();
				CoinSourse.pitch = 1;
				GamePlayScript.isCollectGold = false;
			}

		}
		else if (OnPress == false && onBikeLeftTrun.OnPress == false)
		{
			// With neither button held and the bike airborne, it turns slowly by the smaller 0.012
			// step, in a direction chosen by the sign of the rotation quaternion's x component,
			// and global gravity is raised to 26.
			if (FrontWheel.isGrounded == false || BackWheel.isGrounded == false)
			{
				print("state ......");
				goundedSpeed = 0.012f;
				if (0 < bikeObj.transform.rotation.x)
				{

					bikeObj.transform.RotateAround(Vector3.left, goundedSpeed);
				}
				else
				{
					bikeObj.transform.RotateAround(Vector3.right, goundedSpeed);
				}
				Physics.gravity = new Vector3(0, -26, 0);
			}

			GamePlayScript.isCollectGold = false;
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
	void PlaySound()
	{
		CoinSourse.Play();
	}
}
