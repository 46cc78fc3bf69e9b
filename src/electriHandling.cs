/*
 * Moves this object back and forth along its local x axis at 9 units per second, with isTranslate
 * holding the current direction.
 */
using UnityEngine;

public class electriHandling : MonoBehaviour {
    public bool isTranslate;
	// Use this for initialization
	void Start () {
        OnLeft();
	}
	
	// Update is called once per frame
	void Update () {
        if(!isTranslate)
        {
            gameObject.transform.Translate(Vector3.left *Time.deltaTime*9,Space.Self);
            // This is scheduled on every frame of leftward movement, so the first call switches
            // direction one second after it began.
            Invoke("OnRight", 1f);
        }
        else if(isTranslate)
        {
            gameObject.transform.Translate(Vector3.right *Time.deltaTime*9,Space.Self);
            Invoke("OnLeft", 1f);
        }
	}
    public void OnLeft()
    {
        isTranslate = false;
    }
    public void OnRight()
    {
        isTranslate = true;
    }
}
