// The engine's part: builds the menu scene, calls Awake and Start, then the typed buttons.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class MenuScene {
	/// <summary>
	/// Clears the shared scene list, so objects from an earlier load can't be found, then rebuilds
	/// only what the handler reads. The music button is created first and found by name,
	/// finishedGame starts inactive, and Awake then Start are called by hand in the engine's order.
	/// </summary>
	public static eventHandlerMain Load () {
		GameObject.scene.Clear ();
		new GameObject ("btn_music").AddComponent<Image> ().sprite = new Sprite { name = "music_on" };
		var menu = new GameObject ("menu");
		menu.AddComponent<AudioSource> ();
		var handler = menu.AddComponent<eventHandlerMain> ();
		handler.mainHolder = new GameObject ("mainHolder");
		handler.mainHolder.AddComponent<Animation> ();
		handler.textHolder = new GameObject ("textHolder");
		handler.finishedGame = new GameObject ("finishedGame");
		handler.finishedGame.SetActive (false);
		handler.musicOffBtn = new Sprite { name = "music_off" };
		handler.Awake ();
		handler.Start ();
		return handler;
	}

	static string Shown (bool shown) { return shown ? "shown" : "hidden"; }

	static void Main () {
		var handler = Load ();
		for (string line; (line = Console.ReadLine ()) != null;) {
			// Only parameterless public instance methods declared on eventHandlerMain resolve, so
			// an unknown line or a method with arguments gives null.
			var button = typeof (eventHandlerMain).GetMethod (line, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
			// Set before the reload so the new scene's Start sees it. The |= keeps it true for
			// later lines.
			GameVars.gameDone |= line == "gameDone";
			if (line is "reload" or "gameDone") {
				handler = Load ();
			} else if (button == null || line is "Awake" or "Start") {
				Console.WriteLine ("no button calls \"" + line + "\"");
			} else {
				button.Invoke (handler, null);
			}
			// Runs after every line, refused ones included.
			Console.WriteLine ("policy text " + Shown (handler.textHolder.activeSelf) + ", finished message " + Shown (handler.finishedGame.activeSelf)
				+ ", music " + (handler.GetComponent<AudioSource> ().mute ? "muted" : "on") + ", music button " + GameObject.Find ("btn_music").GetComponent<Image> ().sprite.name
				+ ", " + (GameVars.isLoggedIn ? "signed in" : "not signed in"));
		}
	}
}
