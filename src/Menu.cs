/*
 * Runs the start menu. Start replaces the large bottom banners with the two small top ones, the
 * reverse of the level pickers' gameplay coroutines. Update opens the exit panel on Escape and,
 * every frame, syncs the music and sound AudioSources and their on/off icons with PlayerPrefs.
 * Because Update re-reads those values every frame, music() and sound() only write the stored
 * value and the display catches up on the next frame. The other handlers open or close the exit
 * and setting panels, quit, load other scenes or open outside pages.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu : MonoBehaviour
{

    /// <summary>
    /// Main button group; it is hidden while the exit or setting panel is shown.
    /// </summary>
    public GameObject buttons;
    public GameObject exitPanel;
    public AudioClip click;
    /// <summary>
    /// Found by name in Start; needs an active object called "Click".
    /// </summary>
    GameObject audioSource;
    public GameObject settingPanel;

    public GameObject musicPause;
    public GameObject soundPause;
    public GameObject musicOnImg;
    public GameObject musicOFFImg;
    public GameObject soundOnImg;
    public GameObject soundOFFImg;
	
    /// <summary>
    /// Assigned in Start, so Instance is null until then.
    /// </summary>
    private static Menu instance;

    public static Menu Instance
    {
        get
        {
            return instance;
        }
    }

    // Use this for initialization
	void Start ()
    {
        instance=this;
        audioSource = GameObject.Find("Click");
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();

        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
        AdsManager.Instance.ShowAdmobSmallBannerTopRight();
	}
	
	// Update is called once per frame
	void Update ()
    {
        // GetKeyDown is true only in the frame Escape goes down, so holding it asks once.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            exitPanel.SetActive(true);
            buttons.SetActive(false);
            audioSource.GetComponent<AudioSource>().PlayOneShot(click);//sounds
            // exited() repeats this same path, so Escape and the on-screen button give the same
            // result.
            AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.Quit);
        }

        // This polling is what makes the toggles take effect. When "music" is 1 the source is
        // disabled and the OFF icon shown. A value of 2 does the reverse, and 0 (never saved)
        // touches neither the source nor the icons.
        if (PlayerPrefs.GetInt("music") == 1)
        {
            musicPause.GetComponent<AudioSource>().enabled = false;
            musicOFFImg.SetActive(true);
            musicOnImg.SetActive(false);
        }
        if (PlayerPrefs.GetInt("music") == 2)
        {
            musicPause.GetComponent<AudioSource>().enabled = true;
            musicOFFImg.SetActive(false);
            musicOnImg.SetActive(true);
        }

        // Same handling for "sound" and its two icons.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            soundPause.GetComponent<AudioSource>().enabled = false;
            soundOFFImg.SetActive(true);
            soundOnImg.SetActive(false);
        }
        if (PlayerPrefs.GetInt("sound") == 2)
        {
            soundPause.GetComponent<AudioSource>().enabled = true;
            soundOFFImg.SetActive(false);
            soundOnImg.SetActive(true);
        }
	}

    public void exited()
    {
        exitPanel.SetActive(true);
        buttons.SetActive(false);

        audioSource.GetComponent<AudioSource>().PlayOneShot(click);//sounds
        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.Quit);
    }
    public void yes()
    {
        // Application.Quit does not return control to the player, so the click after it may never
        // be heard.
        Application.Quit();

        audioSource.GetComponent<AudioSource>().PlayOneShot(click);//sounds
    }
    public void video()
    {
    }
    public void no()
    {
        // Undoes exited(): the buttons come back and the exit panel is hidden.
        buttons.SetActive(true);
        exitPanel.SetActive(false);
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);//sounds
    
    }
    public void play()
    {
        // The click is requested after the load call, which does not stop this method.
        Application.LoadLevel("Scenes");
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);//sounds
    
    }
    public void more()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);//sounds
    
    }
    public void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.thisgame");
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    public void gamelink2()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gameone");
    }

    public void store()
    {
        Application.LoadLevel("Store");
    }

    public void mapSelection()
    {
        Application.LoadLevel("Scenes");
    }

    public void setting()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        // activeInHierarchy is also false when a parent is inactive, so in that case this branch
        // opens the panel.
        if (!settingPanel.activeInHierarchy)
        {
            settingPanel.SetActive(true);
            buttons.SetActive(false);
        }
        else
        {
            settingPanel.SetActive(false);
            buttons.SetActive(true);
        }
    }

    public void music()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        // Any value other than 1, including 0 for a never-saved key, becomes 1 (off), and 1
        // becomes 2 (on). The first press on a fresh install therefore turns music off.
        if (PlayerPrefs.GetInt("music") != 1)
        {
            PlayerPrefs.SetInt("music", 1);
        }
        else
        {
            PlayerPrefs.SetInt("music", 2);
        }
    }
    public void sound()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        // Same toggle for "sound": 0 or 2 goes to 1, and 1 goes to 2.
        if (PlayerPrefs.GetInt("sound") != 1)
        {
            PlayerPrefs.SetInt("sound", 1);
        }
        else
        {
            PlayerPrefs.SetInt("sound", 2);
        }
    }
}
