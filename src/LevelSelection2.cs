/*
 * Runs the picker for levels 21 to 30, on the same pattern as the other two level pickers. Start
 * finds "Click" and the objects "22" to "30", zeroes LevelNo2 and applies the saved audio flags.
 * Update hides the object for level N+1 each frame once "lvN" is 1, and leaves for "Scenes" on
 * Escape. Each level button sets LevelNo2, shows the loading object and starts gameplay2.
 * gameplay2 swaps banners, shows the interstitial and loads "lv-3" six seconds after the press.
 */
using UnityEngine;
using System.Collections;

public class LevelSelection2 : MonoBehaviour
{
    /// <summary>
    /// Made visible by the level buttons so that something stays on screen through the six-second
    /// wait.
    /// </summary>
    public GameObject loading;
    /// <summary>
    /// Chosen level, 21 to 30, or 0 before any choice. As a static field it keeps its value when
    /// "lv-3" loads. It is cleared here in Start and by SceneSelection.
    /// </summary>
    public static int LevelNo2;
    /// <summary>
    /// Objects "22" to "30". Each is switched off once the preceding level's key equals 1.
    /// </summary>
    GameObject l22;
    GameObject l23;
    GameObject l24;
    GameObject l25;
    GameObject l26;
    GameObject l27;
    GameObject l28;
    GameObject l29;
    GameObject l30;

    public GameObject buttons;

    public GameObject musicPause;
    public GameObject soundPause;

    public AudioClip click;
    /// <summary>
    /// Object named "Click"; its AudioSource plays the click for every button.
    /// </summary>
    GameObject audioSource;
    /// <summary>
    /// Set only in Start, so Instance returns null before then.
    /// </summary>
    private static LevelSelection2 instance;

    public static LevelSelection2 Instance
    {
        get
        {
            return instance;
        }
    }
    void Start ()
    {
        instance=this;
        // timeScale survives scene changes. Resetting it to 1 lets gameplay2's scaled waits run
        // out; at 0 they never finish.
        Time.timeScale = 1.0f;
        LevelNo2 = 0;
        // Find returns only active objects. These lookups need "Click" and "22" to "30" active at
        // Start, or later calls hit null fields.
        audioSource = GameObject.Find("Click");

        l22 = GameObject.Find("22");
        l23 = GameObject.Find("23");
        l24 = GameObject.Find("24");
        l25 = GameObject.Find("25");
        l26 = GameObject.Find("26");
        l27 = GameObject.Find("27");
        l28 = GameObject.Find("28");
        l29 = GameObject.Find("29");
        l30 = GameObject.Find("30");

        // GetInt gives 0 when "music" was never saved, and the scene's setting then stands. The
        // value 1 mutes the music source and 2 unmutes it.
        if (PlayerPrefs.GetInt("music") == 1)
        {
            musicPause.GetComponent<AudioSource>().enabled = false;
        }
        if (PlayerPrefs.GetInt("music") == 2)
        {
            musicPause.GetComponent<AudioSource>().enabled = true;
        }

        // Same mapping for "sound": 1 off, 2 on.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            soundPause.GetComponent<AudioSource>().enabled = false;
        }
        if (PlayerPrefs.GetInt("sound") == 2)
        {
            soundPause.GetComponent<AudioSource>().enabled = true;
        }
	}
	
	
    void Update()
    {
        // Held Escape re-enters this block each frame until the scene switches. The click and
        // BackPress run after LoadLevel because the call does not end the method.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel("Scenes");
            audioSource.GetComponent<AudioSource>().PlayOneShot(click);//sounds
  
            AdsManager.Instance.BackPress();   
        }

        // Read every frame. For instance, "lv28" = 1 turns off l29 (object "29"). Level 21 has no
        // object here, and "lv30" is never checked.
        if (PlayerPrefs.GetInt("lv21") == 1)
        {
            l22.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv22") == 1)
        {
            l23.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv23") == 1)
        {
            l24.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv24") == 1)
        {
            l25.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv25") == 1)
        {
            l26.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv26") == 1)
        {
            l27.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv27") == 1)
        {
            l28.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv28") == 1)
        {
            l29.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv29") == 1)
        {
            l30.SetActive(false);
        }
	}

    //_______lv 21-30

    public void lv21()
    {
        // The coroutine executes up to its first yield immediately, then LevelNo2 is set. The load
        // of "lv-3" follows six seconds later, so the value is ready. lv22 to lv30 only change the
        // number.
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        // Looked up by name, so this must match gameplay2. Each press starts another instance.
        StartCoroutine("gameplay2");

        loading.SetActive(true);
        LevelNo2 = 21;
    }
    public void lv22()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay2");

        loading.SetActive(true);
        LevelNo2 = 22;
    }
    public void lv23()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay2");

        loading.SetActive(true);
        LevelNo2 = 23;
    }
    public void lv24()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay2");

        loading.SetActive(true);
        LevelNo2 = 24;
    }
    public void lv25()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay2");

        loading.SetActive(true);
        LevelNo2 = 25;
    }
    public void lv26()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay2");

        loading.SetActive(true);
        LevelNo2 = 26;
    }
    public void lv27()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay2");

        loading.SetActive(true);
        LevelNo2 = 27;
    }
    public void lv28()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay2");

        loading.SetActive(true);
        LevelNo2 = 28;
    }
    public void lv29()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay2");

        loading.SetActive(true);
        LevelNo2 = 29;
    }
    public void lv30()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay2");

        loading.SetActive(true);
        LevelNo2 = 30;
    }
    public void back()
    {
         // Mirrors the Escape branch, but plays the click before requesting the load.
         audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("Scenes");
        AdsManager.Instance.BackPress();
    }

    /// <summary>
    /// Shows the two large bottom banners in place of the small top pair. It waits 1 s, shows the
    /// interstitial, waits 5 s and then loads "lv-3".
    /// </summary>
    IEnumerator gameplay2()
    {
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();

        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();

        yield return new WaitForSeconds(1f);
        AdsManager.Instance.ShowFacebookInterstitial();
        yield return new WaitForSeconds(5f);

        // This one scene serves all ten levels; only LevelNo2 tells them apart.
        Application.LoadLevel("lv-3");
    }
    public void gamelink2()
    {
        // Opens a fixed outside page with no click.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gameone");
    }

    public void store()
    {
        // Loads "Store" with no sound or ad call.
        Application.LoadLevel("Store");
    }

    public void mapSelection()
    {
        // Goes to "Scenes" without the click or BackPress used by back.
        Application.LoadLevel("Scenes");
    }
}
