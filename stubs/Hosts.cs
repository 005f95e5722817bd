// Stand-in for the Unity engine, Unity Ads, Chartboost and Google Play Games: only the members
// the menu calls. What a host would show a player is printed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}
	public class MonoBehaviour : Component {}
	public class AudioSource : Component { public bool mute; }
	public class Animation : Component {
		public void Play (string clip) { Console.WriteLine ("animation played: " + clip); }
	}
	public class Sprite { public string name; }
	public class GameObject {
		public static List<GameObject> scene = new ();
		public string name;
		public bool activeSelf = true;
		List<Component> parts = new ();
		public GameObject (string name) { this.name = name; scene.Add (this); }
		/// <summary>
		/// Unlike Unity, whose Find returns only active objects, this stub also finds inactive
		/// ones.
		/// </summary>
		public static GameObject Find (string name) { return scene.Find (g => g.name == name); }
		public T GetComponent<T> () { return parts.OfType<T> ().FirstOrDefault (); }
		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			parts.Add (c);
			return c;
		}
		public void SetActive (bool value) { activeSelf = value; }
	}
	public static class AudioListener { public static bool pause; }
	public static class PlayerPrefs {
		public static Dictionary<string, int> values = new ();
		public static int GetInt (string key) { return values.GetValueOrDefault (key); }
		public static void SetInt (string key, int value) { values[key] = value; }
	}
	public static class Application {
		public static void OpenURL (string url) { Console.WriteLine ("page opened: " + url); }
	}
	public static class Social {
		public static SocialPlatforms.LocalUser localUser = new SocialPlatforms.LocalUser ();
		public static void ShowLeaderboardUI () { Console.WriteLine ("leaderboard shown"); }
		public static void ShowAchievementsUI () { Console.WriteLine ("achievements shown"); }
	}
}

namespace UnityEngine.UI {
	public class Image : Component { public Sprite sprite; }
}

namespace UnityEngine.SocialPlatforms {
	public class LocalUser {
		public static bool playGamesActive;
		/// <summary>
		/// Calls back at once with the Play Games flag, so success here depends only on
		/// PlayGamesPlatform.Activate having run first.
		/// </summary>
		public void Authenticate (Action<bool> callback) { callback (playGamesActive); }
	}
}

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static void Initialize (string gameId) { Console.WriteLine ("ads started: " + gameId); }
	}
}

namespace ChartboostSDK {
	public static class CBLocation { public const string MainMenu = "Main Menu"; }
	public static class Chartboost {
		public static void showInterstitial (string location) { Console.WriteLine ("interstitial shown: " + location); }
	}
}

namespace GooglePlayGames {
	public static class PlayGamesPlatform {
		public static void Activate () { UnityEngine.SocialPlatforms.LocalUser.playGamesActive = true; }
	}
}
