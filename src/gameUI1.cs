/*
 * Runs the in-level HUD through static flags. Start resets those flags and the time scale for a
 * fresh scene, and Update applies the stored sound setting and hides the banner while not paused.
 * OnGUI draws one checkpoint panel per enemys.showLevelClearMessage flag until its Ok is pressed.
 * gamepaused and resumegame toggle the pause menu objects and ads, and GameOver freezes time. Once
 * finalenemycollision sets missioncomplete, OnGUI hands each GUI event to missioncompleteend,
 * whose buttons reload scene 0.
 */
using System;
using UnityEngine;
[Serializable]
public class gameUI1 : MonoBehaviour
{
    public bool isDeathAds = true;

    private int coinCount;

    private bool limitedCoin;

    /// <summary>
    /// Static, so the value survives scene loads until Start here or missioncompleteend resets it.
    /// </summary>
    [NonSerialized]
    public static bool IsPause;

    [NonSerialized]
    public static bool gameOver;

    public GUISkin guiSkin;

    public Texture checkpointbg;

    /// <summary>
    /// Set by finalenemycollision.missioncomplete; while true, OnGUI draws the end buttons on every
    /// GUI event.
    /// </summary>
    [NonSerialized]
    public static bool missioncomplete;

    [NonSerialized]
    public static bool lose;

    /// <summary>
    /// One flag per checkpoint panel in OnGUI. A true flag keeps its panel hidden for the rest of
    /// the scene, even if its enemys message flag stays true.
    /// </summary>
    [NonSerialized]
    public static bool checkpointcleared1;

    [NonSerialized]
    public static bool checkpointcleared2;

    [NonSerialized]
    public static bool checkpointcleared3;

    [NonSerialized]
    public static bool checkpointcleared4;

    [NonSerialized]
    public static bool checkpointcleared5;

    [NonSerialized]
    public static bool checkpointcleared6;

    [NonSerialized]
    public static bool checkpointcleared7;

    [NonSerialized]
    public static bool checkpointcleared8;

    [NonSerialized]
    public static bool checkpointclearpopup;

    public GameObject pausebtn;

    public GameObject pausedgame;

    public GameObject resumebtn;

    public GameObject menubtn;

    public GameObject restartbtn;

    public virtual void Start()
    {
        // The pause menu starts hidden; gamepaused shows these four objects and resumegame hides
        // them again.
        pausedgame.SetActive(false);
        resumebtn.SetActive(false);
        menubtn.SetActive(false);
        restartbtn.SetActive(false);
        coinCount = 0;
        limitedCoin = false;
        IsPause = false;
        missioncomplete = false;
        lose = false;
        gameOver = false;
        // Time.timeScale and the static flags outlive a scene load, so a reload after a freeze
        // would otherwise start at timeScale 0 with stale flags.
        Time.timeScale = 1f;
        checkpointcleared1 = false;
        checkpointcleared2 = false;
        checkpointcleared3 = false;
        checkpointcleared4 = false;
        checkpointcleared5 = false;
        checkpointcleared6 = false;
        checkpointcleared7 = false;
        checkpointcleared8 = false;
    }

    public virtual void Update()
    {
        // While paused, the banner and the mute that gamepaused set stay until resumegame.
        if (IsPause) return;
        // Hiding the banner on each unpaused frame removes the banner shown by gamepaused once
        // resumegame clears IsPause.
        AdsManager.HideBanner();
        // A missing "sound" key reads as 1, so sound is on until the menu turns it off.
        if (PlayerPrefs.GetInt("sound", 1) == 0)
        {
            AudioListener.volume = 0f;
        }
        else
        {
            AudioListener.volume = 1f;
        }
    }

    public virtual void OnGUI()
    {
        // IMGUI draws in call order, so if several checkpoint flags are true at once their panels
        // stack, with the later one on top.
        GUI.skin = guiSkin;
        if (enemys.showLevelClearMessage1 && !checkpointcleared1)
        {
            // The Player's rotationlimit is turned off again on every GUI event while the panel
            // shows; the lookup by name throws if no object is named "Player".
            GameObject.Find("Player").GetComponent<rotationlimit>().enabled = false;
            // The background is sized from screen width and height, but label and button widths
            // use height only. E.g. at 1920 by 1080 the Ok button sits at (921.6, 518.4) and is
            // 216 by 172.8.
            GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.2f, Screen.width * 0.95f, Screen.height * 0.5f), checkpointbg);
            GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.3f, Screen.height * 0.45f, Screen.height * 0.16f), "        Good \nProceed Further....!!!!", guiSkin.customStyles[0]);
            if (GUI.Button(new Rect(Screen.width * 0.48f, Screen.height * 0.48f, Screen.height * 0.2f, Screen.height * 0.16f), " Ok ", guiSkin.customStyles[0]))
            {
                // Setting the flag hides this panel from the next GUI event on; nothing in this
                // class clears it again before Start.
                checkpointcleared1 = true;
            }
        }

        if (enemys.showLevelClearMessage2 && !checkpointcleared2)
        {
            GameObject.Find("Player").GetComponent<rotationlimit>().enabled = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.2f, Screen.width * 0.95f, Screen.height * 0.5f), checkpointbg);
            GUI.Label(new Rect(Screen.width * 0.38f, Screen.height * 0.3f, Screen.height * 0.35f, Screen.height * 0.16f), "        Excellent \n  Move Next....!!!!", guiSkin.customStyles[0]);
            if (GUI.Button(new Rect(Screen.width * 0.48f, Screen.height * 0.48f, Screen.height * 0.2f, Screen.height * 0.16f), " Ok ", guiSkin.customStyles[0]))
            {
                checkpointcleared2 = true;
            }
        }

        if (enemys.showLevelClearMessage3 && !checkpointcleared3)
        {
            GameObject.Find("Player").GetComponent<rotationlimit>().enabled = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.2f, Screen.width * 0.95f, Screen.height * 0.5f), checkpointbg);
            GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.3f, Screen.height * 0.35f, Screen.height * 0.16f), "        Going Good \n  Forge Ahead....!!!!", guiSkin.customStyles[0]);
            if (GUI.Button(new Rect(Screen.width * 0.48f, Screen.height * 0.48f, Screen.height * 0.2f, Screen.height * 0.16f), " Ok ", guiSkin.customStyles[0]))
            {
                checkpointcleared3 = true;
            }
        }

        if (enemys.showLevelClearMessage4 && !checkpointcleared4)
        {
            GameObject.Find("Player").GetComponent<rotationlimit>().enabled = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.2f, Screen.width * 0.95f, Screen.height * 0.5f), checkpointbg);
            GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.3f, Screen.height * 0.35f, Screen.height * 0.16f), "        Great  \n  Go Forth....!!!!", guiSkin.customStyles[0]);
            if (GUI.Button(new Rect(Screen.width * 0.48f, Screen.height * 0.48f, Screen.height * 0.2f, Screen.height * 0.16f), " Ok ", guiSkin.customStyles[0]))
            {
                checkpointcleared4 = true;
            }
        }

        if (enemys.showLevelClearMessage5 && !checkpointcleared5)
        {
            GameObject.Find("Player").GetComponent<rotationlimit>().enabled = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.2f, Screen.width * 0.95f, Screen.height * 0.5f), checkpointbg);
            GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.3f, Screen.height * 0.35f, Screen.height * 0.16f), "        You are really good fighter \n             Carefull Further....!!!!", guiSkin.customStyles[0]);
            if (GUI.Button(new Rect(Screen.width * 0.48f, Screen.height * 0.48f, Screen.height * 0.2f, Screen.height * 0.16f), " Ok ", guiSkin.customStyles[0]))
            {
                checkpointcleared5 = true;
            }
        }

        if (enemys.showLevelClearMessage6 && !checkpointcleared6)
        {
            GameObject.Find("Player").GetComponent<rotationlimit>().enabled = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.2f, Screen.width * 0.95f, Screen.height * 0.5f), checkpointbg);
            GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.3f, Screen.height * 0.35f, Screen.height * 0.16f), "        Excellent \n  Continue On....!!!!", guiSkin.customStyles[0]);
            if (GUI.Button(new Rect(Screen.width * 0.48f, Screen.height * 0.48f, Screen.height * 0.2f, Screen.height * 0.16f), " Ok ", guiSkin.customStyles[0]))
            {
                checkpointcleared6 = true;
            }
        }

        if (enemys.showLevelClearMessage7 && !checkpointcleared7)
        {
            GameObject.Find("Player").GetComponent<rotationlimit>().enabled = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.2f, Screen.width * 0.95f, Screen.height * 0.5f), checkpointbg);
            GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.3f, Screen.height * 0.35f, Screen.height * 0.16f), "        Roger \n  You are king....!!!!", guiSkin.customStyles[0]);
            if (GUI.Button(new Rect(Screen.width * 0.48f, Screen.height * 0.48f, Screen.height * 0.2f, Screen.height * 0.16f), " Ok ", guiSkin.customStyles[0]))
            {
                checkpointcleared7 = true;
            }
        }

        // Unlike the checkpoint panels, this popup freezes time on each GUI event until Ok sets
        // timeScale back to 1 and drops the flag.
        if (checkpointclearpopup)
        {
            Time.timeScale = 0f;
            GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.3f, Screen.height * 0.35f, Screen.height * 0.16f), "Roger!!! \n check point one clear  ", guiSkin.customStyles[0]);
            if (GUI.Button(new Rect(Screen.width * 0.25f, Screen.height * 0.48f, Screen.height * 0.2f, Screen.height * 0.16f), " Ok ", guiSkin.customStyles[0]))
            {
                checkpointclearpopup = false;
                Time.timeScale = 1f;
            }
        }

        if (missioncomplete)
        {
            // Called on every GUI event, so the end buttons are redrawn on each pass while the
            // flag stays true.
            missioncompleteend();
        }
    }

    public virtual void gamepaused()
    {
        IsPause = true;
        // Pausing shows an interstitial and a banner and mutes the listener, but leaves timeScale
        // as it is.
        AdsManager.ShowHeyzapInterstitial();
        AdsManager.ShowBanner();
        AudioListener.volume = 0f;
        pausedgame.SetActive(true);
        resumebtn.SetActive(true);
        menubtn.SetActive(true);
        restartbtn.SetActive(true);
    }

    public virtual void resumegame()
    {
        IsPause = false;
        // Volume is not touched here; the next Update, now that IsPause is false, restores it from
        // the "sound" preference.
        Time.timeScale = 1f;
        pausedgame.SetActive(false);
        resumebtn.SetActive(false);
        menubtn.SetActive(false);
        restartbtn.SetActive(false);
    }

    public virtual void GameOver()
    {
        // Freezes scaled time; resumegame, the checkpoint popup's Ok and Start set it back to 1.
        gameOver = true;
        Time.timeScale = 0f;
    }

    public virtual void missioncompleteend()
    {
        Time.timeScale = 0f;
        // Both buttons have a blank label, so their look comes from custom styles 6 and 5 of the
        // skin. Either one clears IsPause, restores full volume and loads the first scene in the
        // build list.
        if (GUI.Button(new Rect(Screen.width * 0.25f, Screen.height * 0.48f, Screen.height * 0.35f, Screen.height * 0.16f), " ", guiSkin.customStyles[6]))
        {
            IsPause = false;
            AudioListener.volume = 1f;
            Application.LoadLevel(0);
        }

        if (GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.48f, Screen.height * 0.35f, Screen.height * 0.16f), " ", guiSkin.customStyles[5]))
        {
            IsPause = false;
            Application.LoadLevel(0);
            AudioListener.volume = 1f;
        }
    }
}
