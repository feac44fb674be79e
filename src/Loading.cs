using UnityEngine;

/// <summary>
/// The Loading scene's script: it goes on to the scene that the caller named in levelName.
/// </summary>
public class Loading : MonoBehaviour {

	public static string levelName;

	void Start ()
	{
		Application.LoadLevel(levelName);
	}
}
