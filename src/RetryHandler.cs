using UnityEngine;

public class RetryHandler : MonoBehaviour {
	GamePlayScript gamePlayScript;

	void Start () {
		gamePlayScript = GetComponent<GamePlayScript> ();
	}

	// Continues the failed level when the player holds a retry, and spends it.
	public void RetryFuntion(int retries){
		if (retries > 0) {
			HitFailCollider.retryCounter = retries - 1;
			gamePlayScript.StopAllCoroutines ();
			GetComponent<Animator> ().SetBool ("isFadded", false);
			gamePlayScript.LevelFaildPanel.SetActive (false);
			controlHub.isCrash = false;
			AudioListener.pause = false;
			Time.timeScale = 1;
		}
	}
}
