/*
 * Reacts to the bike's trigger hits by tag: a "Hit" object plays the crash sound and effect and
 * reports a failure, the finish line reports completion, and a pickup recolours the bike and adds
 * one to a shared counter. It finds the gameplay script and the player bike at Start, and the
 * failure and completion handling lives in GamePlayScript.
 */
using UnityEngine;

public class HitFailCollider : MonoBehaviour {
	public AudioSource SoundEffect;
	public AudioClip[] sounds;
	public GameObject PickUpParticals;
	public GameObject PickUpParticals2;
	public GameObject LeveCompletePartical;
	public GameObject LevelFailPartical;
	GamePlayScript gamePlayScript;
	public Texture[] BikeTexture;
	public Material bikeMat;
	/// <summary>
	/// Static, so the count is shared across instances and is not reset by reloading the scene.
	/// </summary>
	public static int retryCounter=0;
	public RetryHandler handler;
	public GameObject mainBike;

	void Start () {
		gamePlayScript = GameObject.Find ("Scripts").GetComponent<GamePlayScript> ();
		handler = GameObject.Find ("Scripts").GetComponent<RetryHandler> ();
		mainBike = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider info){
		if (info.tag == "Hit") {
			controlHub.isCrash = true;
			SoundEffect.clip = sounds [1];
			SoundEffect.Play ();
			GameObject particle= Instantiate (LevelFailPartical,mainBike.transform.position, mainBike.transform.rotation);
			Destroy (particle, 2.0f);
			gamePlayScript.LevelFaild ();
		}
		if (info.tag == "finishLine") {
			Instantiate (gameObject.AddComponent<Camera>(),GameObject.Find("Target").transform.position,GameObject.Find("Target").transform.rotation);
			SoundEffect.clip = sounds [2];
			SoundEffect.Play ();
			GameObject particle = Instantiate (LeveCompletePartical,mainBike.transform.position, mainBike.transform.rotation);
			Destroy (particle, 2.0f);
			gamePlayScript.LevelComplete ();
		}
		if (info.tag == "changeBike") {
			// The upper bound of Random.Range for ints is exclusive, so any index in BikeTexture
			// can be chosen.
			bikeMat.SetTexture ("_MainTex", BikeTexture [Random.Range(0,BikeTexture.Length)]);
			Debug.Log ("Change Texture");
			retryCounter = retryCounter + 1;
			SoundEffect.clip = sounds [0];
			SoundEffect.Play ();
			// Retagging makes a second contact with the same pickup match no branch, so each
			// pickup counts once.
			info.tag = "empty";
			GameObject particle = Instantiate (PickUpParticals, mainBike.transform.position, mainBike.transform.rotation);
			GameObject particle2 = Instantiate (PickUpParticals, mainBike.transform.position + Vector3.up, mainBike.transform.rotation);
			GameObject particle3 = Instantiate (PickUpParticals, mainBike.transform.position + Vector3.right, mainBike.transform.rotation);
			Destroy (particle, 2.0f);
			Destroy (particle2, 3.0f);
			Destroy (particle3, 4.0f);
		}
	}
}
