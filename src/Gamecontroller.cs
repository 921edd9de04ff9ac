/*
 * Runs one combat level: on wake it reads the stage number left in LevelSelection, LevelSelection1
 * or LevelSelection2, moves playerTag to a fixed spawn pose, activates one of ten level roots and
 * records that stage's starting enemy count. Start restores owned weapons and audio settings from
 * PlayerPrefs, hides the end panels and arranges banner ads. Each frame Update counts objects
 * tagged "Enemy", shows the count and turns the flags lvlfailled, clear and pause into the failed,
 * cleared and paused panels, freezing play with Time.timeScale = 0. Public button handlers resume,
 * restart or leave the scene, and the ones that leave reset the three static stage numbers to
 * zero.
 */
using UnityEngine;
using GoogleMobileAds;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;



public class Gamecontroller : MonoBehaviour {

	/// <summary>
	/// Level roots; Awake activates the one matching the stage number, and stages 11–20 and 21–30
	/// reuse lv1–lv10 in the same order.
	/// </summary>
	public GameObject lv1;
	public GameObject lv2;
	public GameObject lv3;
	public GameObject lv4;
	public GameObject lv5;
	public GameObject lv6;
	public GameObject lv7;
	public GameObject lv8;
	public GameObject lv9;
	public GameObject lv10;

	/// <summary>
	/// Overwritten in Awake by the object tagged "Player", so any Inspector value is replaced.
	/// </summary>
	public GameObject player2;
	/// <summary>
	/// Transform that Awake moves and turns to each stage's spawn pose.
	/// </summary>
	public GameObject playerTag;

	/// <summary>
	/// Its fillAmount is the alive test: a clear is only raised while it is above zero.
	/// </summary>
	public UnityEngine.UI.Image  healthbar;
	public UnityEngine.UI.Text remaining_enemy;
	public GameObject cleared;
	public GameObject paused;
	public GameObject failed;
	/// <summary>
	/// Public static flag that this class only reads and resets; Start resets it to false, and the
	/// fail branch in Update resets it once the failed panel is shown.
	/// </summary>
	public static bool lvlfailled;
	/// <summary>
	/// Refreshed at the start of every Update, so its length is the live enemy count for that
	/// frame.
	/// </summary>
	GameObject[] enemies;
	/// <summary>
	/// Set by pausebtn and cleared by resume; while true, Update re-shows the paused panel and
	/// re-hides the HUD every frame.
	/// </summary>
	public bool pause;
	public bool clear;
	public bool fail;
	/// <summary>
	/// Denominator of the remaining_enemy text; only Awake sets it, so it stays 0 when no stage
	/// number matched.
	/// </summary>
	int  totalenemy;
	/// <summary>
	/// Disabled together with G11–G55 whenever a pause or end panel is shown, and re-enabled by
	/// resume.
	/// </summary>
	public RadarSystem rs;
	public GameObject G11,G22,G33,G44,G55;
	/// <summary>
	/// Objects whose AudioSource components Start switches on or off from the "music" and "sound"
	/// preferences.
	/// </summary>
	public GameObject musicPause,soundPause;
   
	public GameObject ak47;
	public GameObject shotgun;
	public GameObject m4;
	public GameObject m5;
	public GameObject sniper;

	/// <summary>
	/// Each weapon script is fetched only when its ownership preference is 1, so the others stay
	/// null.
	/// </summary>
	WeaponBehavior ak47Script;
	WeaponBehavior shotgunScript;

	WeaponBehavior m4Script;
	WeaponBehavior m5Script;
	WeaponBehavior sniperScript;

	[Space(3)]
	[Header("Scror")]
	int totalRewardCoins;
	public UnityEngine.UI.Text LevelScore;
	/// <summary>
	/// Loaded from the "TotalScore" preference in Start; the clear reward is added to it and saved
	/// back.
	/// </summary>
	int totalScore;
	int counter;
	int pausecounter;
    bool rewardPending = true;
	public AudioClip click;
	/// <summary>
	/// Found by name "Click" in Start; every button handler plays the click sound through its
	/// AudioSource.
	/// </summary>
	GameObject audioSource ;
	/// <summary>
	/// Latch that lets the empty-enemy check raise clear only once per scene load.
	/// </summary>
	bool clearFound ;
	/// <summary>
	/// Once set it is never reset, so the stage progress keys are rewritten on every frame after a
	/// clear.
	/// </summary>
	bool checklvl ;
	bool ad = true;
	bool endScreenShown;
    
   
	/// <summary>
	/// Set in Awake, so the Instance accessor returns whichever controller woke last.
	/// </summary>
	private static Gamecontroller instance;

	public static Gamecontroller Instance
	{
		get
		{
			return instance;
		}
	}

		/// <summary>
		/// The three groups of checks test three different statics independently; if more than one
		/// holds a matching number, later blocks overwrite the pose, active root and totalenemy set
		/// by earlier ones.
		/// </summary>
		void Awake(){
			instance=this;
			player2 = GameObject.FindGameObjectWithTag("Player");

		if (LevelSelection.LevelNo==1) {
			playerTag.transform.position = new Vector3(-30.09f,-9.068f,-2.81f);
				// Only the yaw is replaced; x and z come from this controller's own rotation, not
				// playerTag's. With the controller at (0,0,0), stage 7 gives playerTag Euler
				// (0,90,0).
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 235.85f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv1.SetActive(true);
			totalenemy = 4 ;
			}
			if (LevelSelection.LevelNo==2) {
			playerTag.transform.position = new Vector3(-30.09f,-9.068f,-2.81f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 235.85f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv2.SetActive(true);
			totalenemy=5;
				}
			if (LevelSelection.LevelNo==3) {
			playerTag.transform.position = new Vector3(-88.64f,-9.08f,8.86f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 235.85f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv3.SetActive(true);
			totalenemy=6;
				}
				if (LevelSelection.LevelNo==4) {
			playerTag.transform.position = new Vector3(-88.64f,-9.08f,8.86f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 235.85f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv4.SetActive(true);
			totalenemy=7;
				}
			if (LevelSelection.LevelNo==5) {
			playerTag.transform.position = new Vector3(-48.6f,-9.08f,104.1f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 235.85f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv5.SetActive(true);
			totalenemy=8;
				}
			if (LevelSelection.LevelNo==6) {
			playerTag.transform.position = new Vector3(-48.6f,-9.08f,104.1f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 235.85f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv6.SetActive(true);
			totalenemy=9;
				}
				if (LevelSelection.LevelNo==7) {
			playerTag.transform.position = new Vector3(-33.66f,-9.08f,91.35f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 90;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv7.SetActive(true);
			totalenemy=6;
				}
				if (LevelSelection.LevelNo==8) {
			playerTag.transform.position = new Vector3(-48.6f,-9.08f,104.1f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 235.85f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv8.SetActive(true);
			totalenemy=10;
				}
				if (LevelSelection.LevelNo==9) {
			playerTag.transform.position = new Vector3(-48.6f,-9.08f,104.1f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 235.85f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv9.SetActive(true);
			totalenemy=11;
				}
				if (LevelSelection.LevelNo==10) {
			playerTag.transform.position = new Vector3(-85.01f,-14.7f,92.22f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 167.23f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv10.SetActive(true);
			totalenemy=11;
			}

			// Stages 11–20 pick root lv(number − 10), so stage 11 uses lv1 with 4 enemies and
			// stage 20 uses lv10 with 9.
			if (LevelSelection1.LevelNo1==11) {
			playerTag.transform.position = new Vector3(-53.718f,-9.17f,80.69f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 125.26f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv1.SetActive(true);
			totalenemy = 4 ;
			}
			if (LevelSelection1.LevelNo1==12) {
			playerTag.transform.position = new Vector3(-53.718f,-9.17f,80.69f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 125.26f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv2.SetActive(true);
			totalenemy=5;
				}
			if (LevelSelection1.LevelNo1==13) {
			playerTag.transform.position = new Vector3(-4.48f,-9.18f,4.53f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 4.53f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv3.SetActive(true);
			totalenemy=6;
				}
				if (LevelSelection1.LevelNo1==14) {
			playerTag.transform.position = new Vector3(-4.48f,-9.18f,4.53f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 4.53f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv4.SetActive(true);
			totalenemy=7;
				}
			if (LevelSelection1.LevelNo1==15) {
			playerTag.transform.position = new Vector3(-4.48f,-9.18f,68.63f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = -95.2f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv5.SetActive(true);
			totalenemy=8;
				}
			if (LevelSelection1.LevelNo1==16) {
			playerTag.transform.position = new Vector3(-4.48f,-9.18f,68.63f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = -95.2f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv6.SetActive(true);
			totalenemy=9;
				}
				if (LevelSelection1.LevelNo1==17) {
			playerTag.transform.position = new Vector3(-4.48f,-9.18f,4.53f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 4.53f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv7.SetActive(true);
			totalenemy=6;
				}
				if (LevelSelection1.LevelNo1==18) {
			playerTag.transform.position = new Vector3(-38.03f,-18.778f,19.79f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = -25.18f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv8.SetActive(true);
			totalenemy=9;
				}
				if (LevelSelection1.LevelNo1==19) {
			playerTag.transform.position = new Vector3(-4.48f,-9.18f,68.63f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = -95.2f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv9.SetActive(true);
			totalenemy=9;
				}
				if (LevelSelection1.LevelNo1==20) {
			playerTag.transform.position = new Vector3(-4.48f,-9.18f,68.63f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = -95.2f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv10.SetActive(true);
			totalenemy=9;
			}

			// Stages 21–30 pick root lv(number − 20), so stage 25 uses lv5 with 8 enemies at the
			// shared spawn used by 26 and 30.
			if (LevelSelection2.LevelNo2==21) {
			playerTag.transform.position = new Vector3(22.79f,-0.898f,-1.5f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = -54.65f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv1.SetActive(true);
			totalenemy = 4 ;
			}
			if (LevelSelection2.LevelNo2==22) {
			playerTag.transform.position = new Vector3(22.79f,-0.898f,-1.5f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = -54.65f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv2.SetActive(true);
			totalenemy=5;
				}
			if (LevelSelection2.LevelNo2==23) {
			playerTag.transform.position = new Vector3(-138.99f,-0.9f,-12.63f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = -172.69f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv3.SetActive(true);
			totalenemy=6;
				}
				if (LevelSelection2.LevelNo2==24) {
			playerTag.transform.position = new Vector3(-138.99f,-0.9f,-12.63f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = -172.69f;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv4.SetActive(true);
			totalenemy=7;
				}
			if (LevelSelection2.LevelNo2==25) {
			playerTag.transform.position = new Vector3(-39.1f,-2.9f,-43.69f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 0;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv5.SetActive(true);
			totalenemy=8;
				}
			if (LevelSelection2.LevelNo2==26) {
			playerTag.transform.position = new Vector3(-39.1f,-2.9f,-43.69f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 0;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv6.SetActive(true);
			totalenemy=9;
				}
				if (LevelSelection2.LevelNo2==27) {
			playerTag.transform.position = new Vector3(-45.69f,-0.91f,120.927f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 0;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv7.SetActive(true);
			totalenemy=6;
				}
				if (LevelSelection2.LevelNo2==28) {
			playerTag.transform.position = new Vector3(-45.69f,-0.91f,120.927f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 0;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv8.SetActive(true);
			totalenemy=10;
				}
				if (LevelSelection2.LevelNo2==29) {
			playerTag.transform.position = new Vector3(27.4f,5.51f,149.5f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 0;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv9.SetActive(true);
			totalenemy=11;
				}
				if (LevelSelection2.LevelNo2==30) {
			playerTag.transform.position = new Vector3(-39.1f,-2.9f,-43.69f);
				Vector3 rotation = transform.rotation.eulerAngles;
				rotation.y = 0;
				playerTag.transform.rotation = Quaternion.Euler(rotation);
			lv10.SetActive(true);
			totalenemy=9;
			}
}
	// Use this for initialization
	void Start () {
		// GetInt returns 0 for a missing key, so a first run starts from a score of 0.
		totalScore=PlayerPrefs.GetInt("TotalScore");

	// Preference keys gun2–gun6 map in order to ak47, shotgun, sniper, m5 and m4; only the value 1
	// grants a weapon, and any other value leaves haveWeapon as the scene set it.
	if(PlayerPrefs.GetInt("gun2")==1){
			ak47Script = ak47.GetComponent<WeaponBehavior>();
			ak47Script.haveWeapon=true;
		}
			
	if(PlayerPrefs.GetInt("gun3")==1){
			shotgunScript = shotgun.GetComponent<WeaponBehavior>();
			shotgunScript.haveWeapon=true;
		}
		
	if(PlayerPrefs.GetInt("gun4")==1){
			sniperScript = sniper.GetComponent<WeaponBehavior>();
			sniperScript.haveWeapon=true;
		}

	if(PlayerPrefs.GetInt("gun5")==1){
			m5Script = m5.GetComponent<WeaponBehavior>();
			m5Script.haveWeapon=true;
		}
	
	if(PlayerPrefs.GetInt("gun6")==1){
			m4Script = m4.GetComponent<WeaponBehavior>();
			m4Script.haveWeapon=true;
		}

		// A value of 1 mutes and 2 unmutes; any other value, including 0 for an unset key, leaves
		// the component as it is in the scene.
		if(PlayerPrefs.GetInt("music")==1){
			musicPause.GetComponent<AudioSource>().enabled = false;
		}
		if(PlayerPrefs.GetInt("music")==2){
			musicPause.GetComponent<AudioSource>().enabled = true;
		}

		if(PlayerPrefs.GetInt("sound")==1){
			soundPause.GetComponent<AudioSource>().enabled = false;
		}
		if(PlayerPrefs.GetInt("sound")==2){
			soundPause.GetComponent<AudioSource>().enabled = true;
		}

		// Per-load latches and counters start fresh, so a restart can show an end panel and pay a
		// reward again.
		clearFound = false;
		endScreenShown=false;
        clearFound = false;
        checklvl = false;
        counter = 0;
        pausecounter = 0;
		lvlfailled = false;
		audioSource = GameObject.Find("Click");
	failed.gameObject.SetActive(false);
	cleared.gameObject.SetActive(false);
	paused.gameObject.SetActive(false);
	pause = false;
	clear = false;
	fail = false;
		// Time.timeScale is global and survives scene loads, so a scene entered after a pause or
		// end panel would otherwise stay frozen.
		Time.timeScale = 1;

		// Large bottom banners are hidden and small top banners shown while in play; home hides
		// the top ones again.
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight();
	}
	
	// Update is called once per frame
	void Update () {
		// A full scene search by tag each frame; with 3 of 7 enemies left the label reads "3  /
		// 7".
		enemies = GameObject.FindGameObjectsWithTag("Enemy");
		print(enemies.Length);
	remaining_enemy.text = enemies.Length + "  / " + totalenemy.ToString();
	// endScreenShown latches once the fail or clear screen has been shown. It is shared, so
	// whichever happens first blocks the other screen for this scene.
	if (lvlfailled && !endScreenShown) {
			failed.gameObject.SetActive(true);
				print ("loadlevelfailled");
				// Freezing scaled time stops gameplay behind the failed panel; the HUD objects and
				// radar are hidden alongside it.
				Time.timeScale = 0;
			G11.gameObject.SetActive (false);
			G22.gameObject.SetActive (false);
			rs.enabled = false;
			G33.gameObject.SetActive (false);
			G44.gameObject.SetActive (false);
			G55.gameObject.SetActive (false);
				Time.timeScale = 0;

				endScreenShown=true;
				lvlfailled=false;
			// Shows the interstitial set up for a failed stage once, because endScreenShown blocks
			// this branch afterward.
			AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.levelFailed);
			}

		if (clear && !endScreenShown) {
			
			// Latching first stops this branch, and the fail branch, from running on later frames.
			endScreenShown=true;
			clear = false;
            if (counter < 1)
            {
                counter++;
			}
			
				// Marks the loaded scene's name as completed, separate from the per-stage "lvN"
				// keys written below.
				PlayerPrefs.SetInt(Application.loadedLevelName,1);
            cleared.gameObject.SetActive(true);
				pause = false;
			G11.gameObject.SetActive (false);
			G22.gameObject.SetActive (false);
			rs.enabled = false;
			G33.gameObject.SetActive (false);
			G44.gameObject.SetActive (false);
			G55.gameObject.SetActive (false);
				Time.timeScale = 0;
                // rewardPending keeps the reward to once per scene load. Every stage pays a flat 200,
                // so a stored 500 becomes 700.
                if (rewardPending == true)
                {
				totalRewardCoins = 200;
					LevelScore.text = "" + totalRewardCoins;
					totalScore = totalScore + totalRewardCoins;
					PlayerPrefs.SetInt ("TotalScore", totalScore);
					rewardPending = false;
				}

				
				 // Shows the level-complete ad once, alongside the cleared panel.
				 AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.levelcomplete);
		}
		// Runs every frame while paused; resume reverses each of these steps.
		if (pause) {
            if (pausecounter < 1)
            {
                pausecounter++;
			}
				paused.gameObject.SetActive(true);
			G11.gameObject.SetActive (false);
			G22.gameObject.SetActive (false);
			rs.enabled = false;
			G33.gameObject.SetActive (false);
			G44.gameObject.SetActive (false);
			G55.gameObject.SetActive (false);
				Time.timeScale = 0;
			}

		// Detection runs after the clear branch above in the same Update, so if the last enemy is
		// gone in frame N the cleared panel appears in frame N+1.
		if (!clearFound && enemies.Length <= 0 && healthbar.fillAmount > 0) {
           
			
				clear = true;
				clearFound = true;
				checklvl = true;
				print ("clear");
			}

			// Writes key "lv" plus the stage number with value 1, e.g. stage 14 sets "lv14"; every
			// check runs, so any static still holding a matching number is also marked.
			if(checklvl){

			if(LevelSelection.LevelNo == 1){
			PlayerPrefs.SetInt("lv1",1);
			}
			if(LevelSelection.LevelNo == 2){
			PlayerPrefs.SetInt("lv2",1);
			}
			if(LevelSelection.LevelNo == 3){
			PlayerPrefs.SetInt("lv3",1);
			}
			if(LevelSelection.LevelNo == 4){
			PlayerPrefs.SetInt("lv4",1);
			}
			if(LevelSelection.LevelNo == 5){
			PlayerPrefs.SetInt("lv5",1);
			}
			if(LevelSelection.LevelNo == 6){
			PlayerPrefs.SetInt("lv6",1);
			}
			if(LevelSelection.LevelNo == 7){
			PlayerPrefs.SetInt("lv7",1);
			}
			if(LevelSelection.LevelNo == 8){
			PlayerPrefs.SetInt("lv8",1);
			}
			if(LevelSelection.LevelNo == 9){
			PlayerPrefs.SetInt("lv9",1);
			}

			if(LevelSelection1.LevelNo1 == 11){
			PlayerPrefs.SetInt("lv11",1);
			}
			if(LevelSelection1.LevelNo1 == 12){
			PlayerPrefs.SetInt("lv12",1);
			}
			if(LevelSelection1.LevelNo1 == 13){
			PlayerPrefs.SetInt("lv13",1);
			}
			if(LevelSelection1.LevelNo1 == 14){
			PlayerPrefs.SetInt("lv14",1);
			}
			if(LevelSelection1.LevelNo1 == 15){
			PlayerPrefs.SetInt("lv15",1);
			}
			if(LevelSelection1.LevelNo1 == 16){
			PlayerPrefs.SetInt("lv16",1);
			}
			if(LevelSelection1.LevelNo1 == 17){
			PlayerPrefs.SetInt("lv17",1);
			}
			if(LevelSelection1.LevelNo1 == 18){
			PlayerPrefs.SetInt("lv18",1);
			}
			if(LevelSelection1.LevelNo1 == 19){
			PlayerPrefs.SetInt("lv19",1);
			}

			if(LevelSelection2.LevelNo2 == 21){
			PlayerPrefs.SetInt("lv21",1);
			}
			if(LevelSelection2.LevelNo2 == 22){
			PlayerPrefs.SetInt("lv22",1);
			}
			if(LevelSelection2.LevelNo2 == 23){
			PlayerPrefs.SetInt("lv23",1);
			}
			if(LevelSelection2.LevelNo2 == 24){
			PlayerPrefs.SetInt("lv24",1);
			}
			if(LevelSelection2.LevelNo2 == 25){
			PlayerPrefs.SetInt("lv25",1);
			}
			if(LevelSelection2.LevelNo2 == 26){
			PlayerPrefs.SetInt("lv26",1);
			}
			if(LevelSelection2.LevelNo2 == 27){
			PlayerPrefs.SetInt("lv27",1);
			}
			if(LevelSelection2.LevelNo2 == 28){
			PlayerPrefs.SetInt("lv28",1);
			}
			if(LevelSelection2.LevelNo2 == 29){
			PlayerPrefs.SetInt("lv29",1);
			}
			
		}
			

		if (pause) {
            if (pausecounter < 1)
            {
                pausecounter++;
			}
				paused.gameObject.SetActive(true);
			G11.gameObject.SetActive (false);
			G22.gameObject.SetActive (false);
			rs.enabled = false;
			G33.gameObject.SetActive (false);
			G44.gameObject.SetActive (false);
			G55.gameObject.SetActive (false);
				Time.timeScale = 0;
			}

		if (enemies.Length <= 0 && healthbar.fillAmount > 0) {
				print ("clear");
			}
	}

		/// <summary>
		/// The scene load completes after this frame, so the zeroing that follows still lands
		/// before the next scene's Awake tests the three statics.
		/// </summary>
		public void next(){
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
			Application.LoadLevel("Scenes");
			LevelSelection.LevelNo = 0;
			LevelSelection1.LevelNo1 = 0;
			LevelSelection2.LevelNo2 = 0;
	}
		/// <summary>
		/// Clearing pause first stops Update from re-showing the panel; the HUD, radar and time
		/// scale are restored to play state.
		/// </summary>
		public void resume(){
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
			pause = false;
			paused.gameObject.SetActive(false);
			G11.gameObject.SetActive (true);
			G22.gameObject.SetActive (true);
			rs.enabled = true;
			G33.gameObject.SetActive (true);
			G44.gameObject.SetActive (true);
			G55.gameObject.SetActive (true);
				Time.timeScale = 1;
	}
	/// <summary>
	/// Keeps the static stage numbers, so the reloaded scene's Awake picks the same stage; time is
	/// unfrozen because it carries over.
	/// </summary>
	public void restart(){
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
			Time.timeScale = 1;
			Application.LoadLevel(Application.loadedLevel);
			
			
		}
		/// <summary>
		/// Same steps as next: load "Scenes" and zero all three stage numbers so no stale stage is
		/// picked later.
		/// </summary>
		public void scene(){
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
			Application.LoadLevel("Scenes");
			LevelSelection.LevelNo = 0;
			LevelSelection1.LevelNo1 = 0;
			LevelSelection2.LevelNo2 = 0;
		}

		/// <summary>
		/// Loads build index 0, unfreezes time and hides the top banners that Start showed.
		/// </summary>
		public void home(){
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
			Application.LoadLevel(0);
			Time.timeScale=1;
			LevelSelection.LevelNo = 0;
			LevelSelection1.LevelNo1 = 0;
			LevelSelection2.LevelNo2 = 0;

		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
		}
        /// <summary>
        /// Opens the store page through the platform, then plays the click sound.
        /// </summary>
        public void rate()
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game"); audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }
    /// <summary>
    /// Freezes time at once and shows the pause ad; the paused panel and HUD hiding follow on the
    /// next Update, when pause is seen true.
    /// </summary>
    public void pausebtn()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        pause = true;
        Time.timeScale = 0;
        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.Pause);
    }
}
