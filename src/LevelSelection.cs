/*
 * Runs the picker for levels 1 to 10. Start caches the shared "Click" audio object and the objects
 * named "2" to "10", and applies the saved music and sound settings. Update checks PlayerPrefs
 * every frame and switches off the object for level N+1 once level N's key holds 1. Escape, or
 * back, returns to "Scenes". A level button records its number in the static LevelNo, shows the
 * loading object and starts gameplay, which handles the ads and then loads "lv-1".
 */
using UnityEngine;
using System.Collections;

public class LevelSelection : MonoBehaviour
{
    /// <summary>
    /// Overlay shown by every level button while gameplay waits out its six seconds before the
    /// scene load.
    /// </summary>
    public GameObject loading;
    /// <summary>
    /// Number of the level picked here: 1 to 10, or 0 when none is picked. It is static, so the
    /// value outlasts the load into "lv-1". Start and SceneSelection both reset it to 0.
    /// </summary>
    public static int LevelNo;
    /// <summary>
    /// Objects named "2" to "10", one for each level from 2 up. Update deactivates each one once
    /// the previous level's key "lvN" holds 1.
    /// </summary>
    GameObject l2;
    GameObject l3;
    GameObject l4;
    GameObject l5;
    GameObject l6;
    GameObject l7;
    GameObject l8;
    GameObject l9;
    GameObject l10;

    public AudioClip click;
    /// <summary>
    /// Scene object named "Click" whose AudioSource plays the click clip for the buttons.
    /// </summary>
    GameObject audioSource;

    public GameObject buttons;

    public GameObject musicPause;
    public GameObject soundPause;

    /// <summary>
    /// Set in Start, so Instance returns null until this component's Start has run.
    /// </summary>
    private static LevelSelection instance;

    public static LevelSelection Instance
    {
        get
        {
            return instance;
        }
    }
	void Start ()
    {
        instance=this;
        // Time.timeScale carries over between scenes. Forcing it to 1 lets the scaled
        // WaitForSeconds delays in gameplay elapse; at 0 they never would.
        Time.timeScale = 1.0f;
        LevelNo = 0;
        // GameObject.Find returns only active objects. "Click" and the numbered objects must
        // therefore be active when Start runs, or these fields stay null and later calls on them
        // throw.
        audioSource = GameObject.Find("Click");

        l2 = GameObject.Find("2");
        l3 = GameObject.Find("3");
        l4 = GameObject.Find("4");
        l5 = GameObject.Find("5");
        l6 = GameObject.Find("6");
        l7 = GameObject.Find("7");
        l8 = GameObject.Find("8");
        l9 = GameObject.Find("9");
        l10 = GameObject.Find("10");

        // PlayerPrefs.GetInt returns 0 for a missing key. A value of 1 turns the music AudioSource
        // off, 2 turns it on, and 0 or any other value leaves it as the scene set it.
        if (PlayerPrefs.GetInt("music") == 1)
        {
            musicPause.GetComponent<AudioSource>().enabled = false;
        }
        if (PlayerPrefs.GetInt("music") == 2)
        {
            musicPause.GetComponent<AudioSource>().enabled = true;
        }

        // The sound AudioSource follows the same rule: 1 off, 2 on, anything else unchanged.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            soundPause.GetComponent<AudioSource>().enabled = false;
        }
        if (PlayerPrefs.GetInt("sound") == 2)
        {
            soundPause.GetComponent<AudioSource>().enabled = true;
        }
	}
	
	// Update is called once per frame
    void Update()
    {
        // GetKey is true on every frame Escape is held, so this block repeats until the scene
        // actually changes. LoadLevel does not end this method, so the click and BackPress still
        // run after it.
        if(Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel("Scenes");
            audioSource.GetComponent<AudioSource>().PlayOneShot(click);//sounds
            AdsManager.Instance.BackPress();
        }
        // This is polled every frame, not once. For example, "lv3" equal to 1 deactivates l4, the
        // object "4". Level 1 has no object here, and "lv10" is never read.
        if (PlayerPrefs.GetInt("lv1") == 1)
        {
            l2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv2") == 1)
        {
            l3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv3") == 1)
        {
            l4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv4") == 1)
        {
            l5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv5") == 1)
        {
            l6.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv6") == 1)
        {
            l7.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv7") == 1)
        {
            l8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv8") == 1)
        {
            l9.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv9") == 1)
        {
            l10.SetActive(false);
        }
	}

    //_______lv 1-10

    public void lv1()
    {
        // StartCoroutine runs gameplay up to its first yield straight away, and LevelNo is set
        // only afterwards. The scene load comes six seconds later, so the number is always in
        // place by then. lv2 to lv10 repeat this with their own numbers.
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        // The coroutine is started by name, so this string must match the method gameplay. Each
        // press starts another run.
        StartCoroutine("gameplay");

        loading.SetActive(true);
        LevelNo = 1;
    }
    public void lv2()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay");

        loading.SetActive(true);
        LevelNo = 2;
    }
    public void lv3()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay");

        loading.SetActive(true);
        LevelNo = 3;
    }
    public void lv4()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay");

        loading.SetActive(true);
        LevelNo = 4;
    }
    public void lv5()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay");

        loading.SetActive(true);
        LevelNo = 5;
    }
    public void lv6()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay");

        loading.SetActive(true);
        LevelNo = 6;
    }
    public void lv7()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay");

        loading.SetActive(true);
        LevelNo = 7;
    }
    public void lv8()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay");

        loading.SetActive(true);
        LevelNo = 8;
    }
    public void lv9()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay");

        loading.SetActive(true);
        LevelNo = 9;
    }
    public void lv10()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay");

        loading.SetActive(true);
        LevelNo = 10;
    }
    public void back()
    {
         // This is the same exit as Escape in Update, except that the click plays before the scene
         // load is requested.
         audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("Scenes");
        AdsManager.Instance.BackPress();
    }
    /// <summary>
    /// Hides the two small top banners and shows the two large bottom ones. It then waits 1 s,
    /// shows the interstitial, waits 5 s more and loads "lv-1", 6 s of scaled time in all.
    /// </summary>
    IEnumerator gameplay()
    {

        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();

        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();

        yield return new WaitForSeconds(1f);
        AdsManager.Instance.ShowFacebookInterstitial();
        yield return new WaitForSeconds(5f);

        // All ten level buttons load this one scene; the only thing that separates them is
        // LevelNo.
        Application.LoadLevel("lv-1");
    }
    public void gamelink2()
    {
        // Opens a fixed outside page, with no click sound.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gameone");
    }

    public void store()
    {
        // Loads "Store" with no click sound or ad call.
        Application.LoadLevel("Store");
    }

    public void mapSelection()
    {
        // Loads "Scenes" with no click sound or BackPress call, unlike back.
        Application.LoadLevel("Scenes");
    }
}
