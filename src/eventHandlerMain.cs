/*
 * Drives the main menu. Awake applies the shared mute flag to this object's AudioSource and music
 * button, and Start shows the completion panel when GameVars.gameDone is set. Ads, the Chartboost
 * interstitial and Play Games sign-in start only after the policy is accepted, either in Start
 * from the stored pref or when acceptPolicy is called. The sign-in callbacks set
 * GameVars.isLoggedIn and the socialSignIn pref.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using ChartboostSDK;
using GooglePlayGames;
using UnityEngine.UI;

[System.Serializable]
public class eventHandlerMain : MonoBehaviour {
	public GameObject mainHolder;
    public GameObject textHolder;
    public GameObject finishedGame;
    private Image musicBtn;
    private Sprite musicOnBtn;
    public Sprite musicOffBtn;

    public virtual void Awake () {
        musicBtn = GameObject.Find ("btn_music").GetComponent<Image> ();
		// The scene's sprite is kept as the "on" image so musicBtnClick can restore it.
		musicOnBtn = musicBtn.sprite;
		AudioListener.pause = false;
		musicBtn = GameObject.Find ("btn_music").GetComponent<Image> ();
		musicOnBtn = musicBtn.sprite;
		AudioListener.pause = false;
		if (GameVars.disableMusic) {
			GetComponent<AudioSource> ().mute = true;
			musicBtn.sprite = musicOffBtn;
		} else {
			GetComponent<AudioSource> ().mute = false;
		}
	}
	
	public virtual void Start () {
	    if (GameVars.gameDone) {
	       finishedGame.SetActive(true);
	       // Cleared so the panel appears once per completion.
	       GameVars.gameDone = false;
	    }
		
	   // GetInt returns 0 for a missing key, so on a first launch the policy text stays up and
	   // nothing starts.
	   if (PlayerPrefs.GetInt("acceptPolicy") == 1) {
		  textHolder.SetActive(false);
		  Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID"); //Init Ads
		  Chartboost.showInterstitial( CBLocation.MainMenu );
		  PlayGamesPlatform.Activate();
		  // A failed sign-in stores 1, which skips this automatic attempt on later launches.
		  if (PlayerPrefs.GetInt ("socialSignIn") == 0) {
		    Social.localUser.Authenticate (OnAutoFirstTime);
		  }
		}
    }
	
	public virtual void acceptPolicy () {
      	PlayerPrefs.SetInt("acceptPolicy", 1);
		textHolder.SetActive(false);
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID"); //Init Ads
		Chartboost.showInterstitial( CBLocation.MainMenu );
		PlayGamesPlatform.Activate();
		if (PlayerPrefs.GetInt("socialSignIn") == 0) {
		  Social.localUser.Authenticate(OnAutoFirstTime);
		}
    }
	
	public virtual void leanMorePolicy () {
	   Application.OpenURL("http://www.studio.example/privacy-policy.html");
	}
	
	public virtual void leaderBoardBtn () {
	   // When not signed in, the UI only tries to authenticate, so the button must be pressed
	   // again after success.
	   if (GameVars.isLoggedIn) {
	      Social.ShowLeaderboardUI();
	   } else {
		  Social.localUser.Authenticate(OnAuthCB);
		}
    }
	
	public virtual void achievementsBtn () {
	   if (GameVars.isLoggedIn) {
	      Social.ShowAchievementsUI();
	   } else {
		  Social.localUser.Authenticate(OnAuthCB);
	   }
    }
	
	public virtual void social1Btn () {
	   Application.OpenURL("https://www.facebook.com/ExampleStudio");
    }
	
	public virtual void social2Btn () {
	   Application.OpenURL("https://www.twitter.com/ExampleStudio");
    }
	
	public virtual void startGameBtn () {
	   mainHolder.GetComponent<Animation>().Play("levelSelectAnimation");
    }
	
	public virtual void rateGameBtn () {
	   Application.OpenURL ("market://details?id=" + "com.example.heavyconstructiontrans");
    }

    public virtual void closeMessage () {
	   finishedGame.SetActive(false);
    }

    public virtual void musicBtnClick () {
    // The flag is static, so the choice persists into later scenes and their Awake.
    if (!GameVars.disableMusic) {
			GetComponent<AudioSource> ().mute = true;
			musicBtn.sprite = musicOffBtn;
			GameVars.disableMusic = true;
		} else {
			GetComponent<AudioSource> ().mute = false;
			musicBtn.sprite = musicOnBtn;
			GameVars.disableMusic = false;
		}
    }

    /// <summary>
    /// Unlike OnAutoFirstTime, this also clears isLoggedIn on failure.
    /// </summary>
    public virtual void OnAuthCB (bool result) {
     if (result) {
		 GameVars.isLoggedIn = true;
		  PlayerPrefs.SetInt("socialSignIn", 0);
	  } else {
		 GameVars.isLoggedIn = false;
		  PlayerPrefs.SetInt("socialSignIn", 1);
	  }
    }
	
	public virtual void OnAutoFirstTime (bool result) {
      if (result) {
		 GameVars.isLoggedIn = true;
		  PlayerPrefs.SetInt("socialSignIn", 0);
	  } else {
		  PlayerPrefs.SetInt("socialSignIn", 1);
	  }
    }
}
