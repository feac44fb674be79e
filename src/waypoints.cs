/*
 * One shared static flag, islanded; the tests see retry clear it.
 */
using UnityEngine;

public class waypoints : MonoBehaviour {

	public static bool islanded;
}
