/*
 * Static flags that any script can read or set, covering control scheme, pause, music and level
 * outcome; steering control and music start enabled.
 */
using UnityEngine;

public class GamePlayValues : MonoBehaviour
{

	public static  bool isSteeringConrtol = true;
	public static bool isButtonsConrtol;
	public static bool isAccelerometerConrtol;

	public static bool isGamePaused;

	public static bool isMusicOn = true;
	public static bool islevelCompleted;
	public static bool isLevelFailed;
}
