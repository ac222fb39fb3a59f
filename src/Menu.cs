using UnityEngine;

[System.Serializable]
public class Menu : MonoBehaviour {

	/// <summary>
	/// Text appended by other scripts, such as the ad states from Adverts.
	/// </summary>
	public static string debuglog = "";
}
