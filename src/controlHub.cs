/*
 * One static crash flag shared by the game's scripts; RetryHandler clears it.
 */
using UnityEngine;

public class controlHub : MonoBehaviour {
	public static bool isCrash;
}
