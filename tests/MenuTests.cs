/*
 * xUnit tests drive the menu handler through MenuScene.Load and check stub state and what the
 * hosts print. The constructor resets the static flags, stored prefs and Play Games activation,
 * then captures console output. Each test gets a new instance, so each starts clean. Reloading
 * inside a test stands for reopening the menu, so only state kept in GameVars or PlayerPrefs
 * carries over.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using Xunit;

public class MenuTests {
	StringWriter shown = new StringWriter ();

	public MenuTests () {
		GameVars.isLoggedIn = GameVars.disableMusic = GameVars.gameDone = false;
		PlayerPrefs.values.Clear ();
		LocalUser.playGamesActive = false;
		// Redirected before any Load, so output from Awake and Start is captured too.
		Console.SetOut (shown);
	}

	[Fact]
	public void MusicToggleMutesAndCarriesAcrossReload () {
		MenuScene.Load ().musicBtnClick ();
		// A second load shows the muted choice is applied at start, without a click. The button is
		// looked up after it because Load clears the scene.
		var menu = MenuScene.Load ();
		var button = GameObject.Find ("btn_music").GetComponent<Image> ();
		Assert.True (menu.GetComponent<AudioSource> ().mute);
		Assert.Equal ("music_off", button.sprite.name);
		menu.musicBtnClick ();
		Assert.False (menu.GetComponent<AudioSource> ().mute);
		Assert.Equal ("music_on", button.sprite.name);
	}

	[Fact]
	public void FinishedMessageShowsOnceUntilClosed () {
		GameVars.gameDone = true;
		var menu = MenuScene.Load ();
		Assert.True (menu.finishedGame.activeSelf);
		menu.closeMessage ();
		Assert.False (menu.finishedGame.activeSelf);
		// gameDone is still true here, so the message staying hidden comes from the earlier close.
		Assert.False (MenuScene.Load ().finishedGame.activeSelf);
	}

	[Fact]
	public void AcceptPolicyStartsAdsAndSignsInAndStaysAccepted () {
		var menu = MenuScene.Load ();
		Assert.True (menu.textHolder.activeSelf);
		// Nothing about ads may be printed before the policy is accepted.
		Assert.DoesNotContain ("ads", shown.ToString ());
		menu.acceptPolicy ();
		Assert.False (menu.textHolder.activeSelf);
		Assert.True (GameVars.isLoggedIn);
		// Clearing output and signing out makes the reload prove that ads and sign-in come from
		// the stored acceptance.
		shown.GetStringBuilder ().Clear ();
		GameVars.isLoggedIn = false;
		Assert.False (MenuScene.Load ().textHolder.activeSelf);
		Assert.True (GameVars.isLoggedIn);
		Assert.Contains ("ads started: YOUR_UNITY_ADS_GAME_ID", shown.ToString ());
		Assert.Contains ("interstitial shown: Main Menu", shown.ToString ());
	}

	[Fact]
	public void LeaderboardAndAchievementsSignInFirst () {
		var menu = MenuScene.Load ();
		menu.leaderBoardBtn ();
		Assert.Equal (1, PlayerPrefs.GetInt ("socialSignIn"));
		menu.acceptPolicy ();
		// Acceptance alone leaves the player signed out here. The achievements tap is what signs
		// in, and no leaderboard is shown by these first taps.
		Assert.False (GameVars.isLoggedIn);
		menu.achievementsBtn ();
		Assert.True (GameVars.isLoggedIn);
		Assert.DoesNotContain ("board", shown.ToString ());
		menu.leaderBoardBtn ();
		menu.achievementsBtn ();
		Assert.EndsWith ("leaderboard shown\nachievements shown\n", shown.ToString ());
	}

	[Fact]
	public void LinksAndStartOpenTheirPage () {
		var menu = MenuScene.Load ();
		menu.leanMorePolicy ();
		menu.social1Btn ();
		menu.social2Btn ();
		menu.rateGameBtn ();
		menu.startGameBtn ();
		// Output order follows call order. The start button plays an animation rather than opening
		// a page.
		Assert.Equal ("page opened: http://www.studio.example/privacy-policy.html\npage opened: https://www.facebook.com/ExampleStudio\n"
			+ "page opened: https://www.twitter.com/ExampleStudio\npage opened: market://details?id=com.example.heavyconstructiontrans\n"
			+ "animation played: levelSelectAnimation\n", shown.ToString ());
	}
}
