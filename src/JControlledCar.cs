using UnityEngine;

/// <summary>
/// The level's state that the screens read and reset: its time, its pause and its number.
/// </summary>
public class JControlledCar : MonoBehaviour {

	public static float timeseconds;
	public static bool gamepause;
	public static int currentlevel;
}
