using UnityEngine;

public class startScript : MonoBehaviour {
	// True while the player holds that steering control.
	public static bool isLeft;
	public static bool isRight;
}
