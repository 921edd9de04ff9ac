/*
 * Runs the picker for levels 11 to 20, built like the one for levels 1 to 10 but with its own
 * fields, keys and target scene. Start caches the "Click" audio object and the objects "12" to
 * "20", resets the static LevelNo1 and applies the saved music and sound values. Update hides the
 * object for level N+1 each frame once key "lvN" holds 1. A level button plays the click, starts
 * gameplay1, shows the loading object and stores its number. gameplay1 rearranges the ads and
 * loads "lv-2" after six seconds. Escape and back call BackPress1.
 */
using UnityEngine;
using System.Collections;

public class LevelSelection1 : MonoBehaviour
{
    /// <summary>
    /// Overlay made active by every level button during gameplay1's six-second wait.
    /// </summary>
    public GameObject loading;
    /// <summary>
    /// Level chosen here, 11 to 20, or 0 when none is chosen. It is static, so it persists into
    /// "lv-2". Start and SceneSelection reset it.
    /// </summary>
    public static int LevelNo1;
    /// <summary>
    /// Objects "12" to "20". Each is deactivated in Update once the level below it has key value 1.
    /// </summary>
    GameObject l12;
    GameObject l13;
    GameObject l14;
    GameObject l15;
    GameObject l16;
    GameObject l17;
    GameObject l18;
    GameObject l19;
    GameObject l20;

    public GameObject buttons;

    public GameObject musicPause;
    public GameObject soundPause;

    public AudioClip click;
    /// <summary>
    /// AudioSource holder named "Click", shared by every handler for the click clip.
    /// </summary>
    GameObject audioSource;
    /// <summary>
    /// Assigned in Start, so Instance is null before that point.
    /// </summary>
    private static LevelSelection1 instance;

    public static LevelSelection1 Instance
    {
        get
        {
            return instance;
        }
    }
    void Start ()
    {
        instance=this;
        // timeScale persists across scenes. Setting it to 1 keeps gameplay1's WaitForSeconds from
        // stalling, which would happen at a scale of 0.
        Time.timeScale = 1.0f;
        LevelNo1 = 0;
        // Find sees only active objects. If "Click" or any numbered object is inactive here, its
        // field stays null and the first call on it throws.
        audioSource = GameObject.Find("Click");

        l12 = GameObject.Find("12");
        l13 = GameObject.Find("13");
        l14 = GameObject.Find("14");
        l15 = GameObject.Find("15");
        l16 = GameObject.Find("16");
        l17 = GameObject.Find("17");
        l18 = GameObject.Find("18");
        l19 = GameObject.Find("19");
        l20 = GameObject.Find("20");

        // A missing "music" key reads as 0 and changes nothing. The value 1 disables the music
        // AudioSource and 2 enables it.
        if (PlayerPrefs.GetInt("music") == 1)
        {
            musicPause.GetComponent<AudioSource>().enabled = false;
        }
        if (PlayerPrefs.GetInt("music") == 2)
        {
            musicPause.GetComponent<AudioSource>().enabled = true;
        }

        // "sound" is read the same way for the sound AudioSource.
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
        // Escape held down keeps this true on each frame until "Scenes" replaces this scene. The
        // click is played before the load is requested, and BackPress1 runs after it in the same
        // call.
        if (Input.GetKey(KeyCode.Escape))
        {
            audioSource.GetComponent<AudioSource>().PlayOneShot(click);//sounds
            Application.LoadLevel("Scenes");
            AdsManager.Instance.BackPress1();    
        }

        // Example: once "lv15" is 1, l16 ("16") is switched off on every frame after that. Level
        // 11 has no object, and "lv20" is not read.
        if (PlayerPrefs.GetInt("lv11") == 1)
        {
            l12.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv12") == 1)
        {
            l13.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv13") == 1)
        {
            l14.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv14") == 1)
        {
            l15.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv15") == 1)
        {
            l16.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv16") == 1)
        {
            l17.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv17") == 1)
        {
            l18.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv18") == 1)
        {
            l19.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv19") == 1)
        {
            l20.SetActive(false);
        }
	}

    //_______lv 11-20

    public void lv11()
    {
        // gameplay1 runs at once up to its first wait, and LevelNo1 is assigned after
        // StartCoroutine returns. The load of "lv-2" happens six seconds later, so the number is
        // set in time. lv12 to lv20 differ only in the number.
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        // This string must name the coroutine gameplay1 exactly. Repeated presses start extra
        // copies.
        StartCoroutine("gameplay1");

        loading.SetActive(true);
        LevelNo1 = 11;
    }
    public void lv12()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay1");

        loading.SetActive(true);
        LevelNo1 = 12;
    }
    public void lv13()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay1");

        loading.SetActive(true);
        LevelNo1 = 13;
    }
    public void lv14()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay1");

        loading.SetActive(true);
        LevelNo1 = 14;
    }
    public void lv15()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay1");

        loading.SetActive(true);
        LevelNo1 = 15;
    }
    public void lv16()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay1");
      
        loading.SetActive(true);
        LevelNo1 = 16;
    }
    public void lv17()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay1");

        loading.SetActive(true);
        LevelNo1 = 17;
    }
    public void lv18()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay1");

        loading.SetActive(true);
        LevelNo1 = 18;
    }
    public void lv19()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay1");

        loading.SetActive(true);
        LevelNo1 = 19;
    }
    public void lv20()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("gameplay1");

        loading.SetActive(true);
        LevelNo1 = 20;
    }

    public void back()
    {
         // Same route as Escape: click, load "Scenes", then BackPress1.
         audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("Scenes");
        AdsManager.Instance.BackPress1();
    }

    /// <summary>
    /// Puts the large bottom banners in place of the small top ones. After 1 s it shows the
    /// interstitial, and after 5 s more it loads "lv-2".
    /// </summary>
    IEnumerator gameplay1()
    {
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();

        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();

        yield return new WaitForSeconds(1f);
        AdsManager.Instance.ShowFacebookInterstitial();
        yield return new WaitForSeconds(5f);
        // Every level from 11 to 20 shares this scene and is told apart only through LevelNo1.
        Application.LoadLevel("lv-2");
    }

    public void gamelink2()
    {
        // Opens a fixed outside page; no sound plays.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gametwo");
    }

    public void store()
    {
        // Loads "Store" silently, with no ad call.
        Application.LoadLevel("Store");
    }

    public void mapSelection()
    {
        // Returns to "Scenes" without the click or BackPress1 that back uses.
        Application.LoadLevel("Scenes");
    }
}
