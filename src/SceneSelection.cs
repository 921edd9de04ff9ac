/*
 * Runs the area-choice screen that leads to the three level pickers. Start clears all three static
 * level numbers, resets timeScale and applies the stored music and sound flags. desert, city and
 * oasis each hide the button groups and open their own panel. The matching "Ok" handler then loads
 * that area's selection scene. back2 closes the panels and reloads this scene, and back returns to
 * "Startmenu".
 */
using UnityEngine;

public class SceneSelection : MonoBehaviour {

    public AudioClip click;
    GameObject audioSource;
    public GameObject informationPanel;
    public GameObject otherbuttons;
    public GameObject buttons;

    public GameObject musicPause;
    public GameObject soundPause;

    public GameObject desertPanel;
    public GameObject cityPanel;
    /// <summary>
    /// Panel opened by oasis and confirmed by hotalOk.
    /// </summary>
    public GameObject hotalPanel;

    private static SceneSelection instance;

    public static SceneSelection Instance
    {
        get
        {
            return instance;
        }
    }

	// Use this for initialization
	void Start () {
        instance = this;
        // Zeroing the three statics here means that arriving on this screen always clears the
        // previous level choice.
        LevelSelection.LevelNo = 0;
        LevelSelection1.LevelNo1 = 0;
        LevelSelection2.LevelNo2 = 0;
        Time.timeScale = 1.0f;

        // GetInt returns 0 when the key is missing. In that case neither source is changed;
        // otherwise 1 disables the source and 2 enables it.
        if (PlayerPrefs.GetInt("music") == 1)
        {
            musicPause.GetComponent<AudioSource>().enabled = false;
        }
        if (PlayerPrefs.GetInt("music") == 2)
        {
            musicPause.GetComponent<AudioSource>().enabled = true;
        }

        if (PlayerPrefs.GetInt("sound") == 1)
        {
            soundPause.GetComponent<AudioSource>().enabled = false;
        }
        if (PlayerPrefs.GetInt("sound") == 2)
        {
            soundPause.GetComponent<AudioSource>().enabled = true;
        }
        // Found last, so the handlers below rely on Start having finished and on "Click" being
        // active at that moment.
        audioSource = GameObject.Find("Click");
	}
	
	public void desert()
    {
        // desert, city and oasis differ only in which panel they open.
        otherbuttons.SetActive(false);
        desertPanel.SetActive(true);
        buttons.SetActive(false);
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}

    public void city()
    {
        otherbuttons.SetActive(false);
        cityPanel.SetActive(true);
        buttons.SetActive(false);
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    public void oasis()
    {
        otherbuttons.SetActive(false);
        hotalPanel.SetActive(true);
        buttons.SetActive(false);
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void back()
    {
        // Leaves for the start menu. BackPress still runs after the load call in the same method.
        Application.LoadLevel("Startmenu");
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        AdsManager.Instance.BackPress();
    }

    public void back2()
    {
        buttons.SetActive(true);
        desertPanel.SetActive(false);
        cityPanel.SetActive(false);
        hotalPanel.SetActive(false);
        // Reloading by index resets the whole scene, panels included. The click and BackPress1
        // still run first within this call.
        Application.LoadLevel(Application.loadedLevel);
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        AdsManager.Instance.BackPress1();
    }

    public void desertOk()
    {
        // Goes to "lvlselection"; citytOk and hotalOk load "lvlselection 1" and "lvlselection 2".
        Application.LoadLevel("lvlselection");
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    public void citytOk()
    {
        Application.LoadLevel("lvlselection 1");
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    public void hotalOk()
    {
        Application.LoadLevel("lvlselection 2");
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void gamelink1()
    {
        // Opens a fixed outside page with no click.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gametwo");
    }

    public void store()
    {
        // Loads "Store" without the click.
        Application.LoadLevel("Store");
    }
}
