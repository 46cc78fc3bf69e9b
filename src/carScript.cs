using UnityEngine;

public class carScript : MonoBehaviour
{

    public WheelCollider wheelRR;
    public WheelCollider wheelRL;
    public int enginePower;
    bool go;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.Space))
        {

            // Space, read through Control Freak 2, latches go. Nothing resets it.
            go = true;
        }

        if (go == true)
        {

            // Only the two rear wheels are driven.
            wheelRR.motorTorque = enginePower;
            wheelRL.motorTorque = enginePower;
        }
    }
}
