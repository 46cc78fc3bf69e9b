/*
 * Makes a hazard that fails the level when the player enters its trigger, showing electric or fire
 * effects depending on this object's name. At Start it collects tagged effect objects and resets
 * the shared bike and rider materials to white. After that, a pair of methods keeps switching the
 * fire hazards on for 8 seconds and off for 5 seconds.
 */
using UnityEngine;

public class LevelFaildCollider : MonoBehaviour {
	public GamePlayScript gamePlayerScript;
	public Material bikeMat;
	public Material CharacterMat;
	public GameObject FireBall;
	public GameObject electric;
	public GameObject[] BikeFireCollider;
	public GameObject[] ElectricParticals;
	public GameObject[] ParticalsSystems;
	public GameObject[] FireCollider;

	void Start () {
		gamePlayerScript = GameObject.Find ("Scripts").GetComponent<GamePlayScript> ();
		// FindGameObjectsWithTag only returns active objects, so the fire colliders must be
		// gathered here before the cycle first turns them off.
		ParticalsSystems = GameObject.FindGameObjectsWithTag ("FireParticals");
		FireCollider = GameObject.FindGameObjectsWithTag ("FireCollider");
		FireBall = GameObject.FindGameObjectWithTag ("BikeFire");
		electric = GameObject.FindGameObjectWithTag ("BikeElectric");
		BikeFireCollider = GameObject.FindGameObjectsWithTag ("BikeFireCollider");
		for (int i = 0; i < BikeFireCollider.Length; i++) {
			BikeFireCollider [i].GetComponent<EllipsoidParticleEmitter> ().emit = false;
		}
		ElectricParticals = GameObject.FindGameObjectsWithTag ("electric");
		for (int i = 0; i < ElectricParticals.Length; i++) {
			ElectricParticals [i].GetComponent<LineRenderer> ().enabled = false;
		}
		// The materials are shared and are turned black on a crash, so they are reset to white at
		// every load.
		bikeMat.color = Color.white;
		CharacterMat.color = Color.white;
		PaticalTimeOne ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider info){
		if (info.tag == "Player") {
      // This object's own name picks the effect; any other name still darkens the bike and fails
      // the level.
      if (name == "Electric"){
				for (int i = 0; i < ElectricParticals.Length; i++) {
					ElectricParticals [i].GetComponent<LineRenderer> ().enabled = true;
				}
			}
		  else if(name == "Fire"){
				for (int i = 0; i < BikeFireCollider.Length; i++) {
					BikeFireCollider [i].GetComponent<EllipsoidParticleEmitter> ().emit = true;
				}
			}
			bikeMat.color = Color.black;
			CharacterMat.color = Color.black;
			controlHub.isCrash = true;
			gamePlayerScript.LevelFaild ();
		}
	}

	void PaticalTimeOne(){
		for (int i = 0; i < ParticalsSystems.Length; i++) {
			ParticalsSystems [i].GetComponent<EllipsoidParticleEmitter> ().emit = true;
		}
		for (int i = 0; i < FireCollider.Length; i++) {		
			FireCollider [i].SetActive (true);
		}
		// Invoke runs on scaled time, so once a failure nearly freezes time this 13-second cycle
		// all but stops.
		Invoke ("PaticalTimeTwo", 8);
	}
	void PaticalTimeTwo(){
		for (int i = 0; i < ParticalsSystems.Length; i++) {
			ParticalsSystems [i].GetComponent<EllipsoidParticleEmitter> ().emit = false;
		}
		for (int i = 0; i < FireCollider.Length; i++) {		
			FireCollider [i].SetActive (false);
		}
		Invoke ("PaticalTimeOne", 5);
	}
}
