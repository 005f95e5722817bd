/*
 * Holds static flags that keep their values across scene loads: login state, failure count, music
 * mute and game completion.
 */
using UnityEngine;

[System.Serializable]
public class GameVars : MonoBehaviour {
	[System.NonSerialized] public static bool isLoggedIn = false;
	
	[System.NonSerialized] public static int timesFailed = 0;
	
	[System.NonSerialized] public static bool disableMusic = false;
	
	[System.NonSerialized] public static bool gameDone = false;
}
