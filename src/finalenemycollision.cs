/*
 * Keeps the boss's health in statics that finalenemy reads, reacts to hits, and runs a one-time
 * death sequence. Update notices HEALTH at or below zero; stop halts the agent and plays the death
 * sound. After 5 seconds, activefalse hides the warrior, and missioncomplete freezes time and sets
 * gameUI1.missioncomplete so gameUI1 draws the end buttons.
 */
using System;
using UnityEngine;
/// <summary>
/// Boss health and death: each "enemy20" hit takes 150 from the shared static HEALTH, so four
/// hits (500, 350, 200, 50, -100) bring it to zero or below.
/// </summary>
[Serializable]
public class finalenemycollision : MonoBehaviour
{
    public GameObject warrior;

    public GameObject sword;

    public Transform adventurerrobber;

    public AnimationClip hitanim;

    public AnimationClip deathanim;

    public GameObject bloodeffect;

    private int INITIAL_HEALTH = 500;

    public Texture clockBG;

    public Texture clockFG;

    private float clockFGMaxWidth;

    private float currentHealth;

    private int btnHealthX;

    private int btnHealthY;

    private int btnHealthWidth;

    private int btnHealthHeight;

    private float SW = Screen.width;

    private float SH = Screen.height;

    [NonSerialized]
    public static bool warriordeath;

    public GameObject completegame;

    public GameObject missionmenubtn;

    public GameObject missionreplaybtn;

    public GameObject pausebtn;

    public GameObject completediaglgue;

    public AudioClip hitsound;

    public AudioClip diesound;

    [NonSerialized]
    public static int HEALTH = 500;

    [NonSerialized]
    public static bool stopdeath = true;

    public virtual void Start()
    {
        pausebtn.SetActive(true);
        completediaglgue.SetActive(false);
        clockFGMaxWidth = clockFG.width;
        // Statics outlive a scene reload, so health, the death flag and the death latch are reset here.
        HEALTH = INITIAL_HEALTH;
        currentHealth = 102f;
        btnHealthWidth = (int)(SH * 0.332f);
        btnHealthHeight = (int)(SH * 0.043f);
        btnHealthX = (int)(SH * 1.1365f);
        btnHealthY = (int)(SH * 0.03f);
        adventurerrobber.animation[hitanim.name].layer = 8;
        adventurerrobber.animation[deathanim.name].layer = 9;
        stopdeath = true;
        warriordeath = false;
    }

    public virtual void Update()
    {
        // stopdeath works as a latch: it stays true until stop runs, and setting warriordeath here
        // also ends finalenemy's per-frame chasing.
        if (HEALTH <= 0 && stopdeath)
        {
            adventurerrobber.animation.Play(deathanim.name, PlayMode.StopAll);
            warriordeath = true;
            // Invoke calls methods by name, so renaming stop or activefalse breaks the death
            // sequence without a compile error.
            Invoke("stop", 0f);
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "enemy20")
        {
            // Once dead, hits no longer animate, bleed or play a sound, but the 150 is still
            // subtracted, so HEALTH keeps falling below zero.
            if (!warriordeath)
            {
                adventurerrobber.animation.Play(hitanim.name, PlayMode.StopAll);
                Instantiate(bloodeffect, transform.position, transform.rotation);
                audio.PlayOneShot(hitsound);
            }

            HEALTH -= 150;
        }
    }

    public virtual void stop()
    {
        stopdeath = false;
        audio.PlayOneShot(diesound);
        // Relies on finalenemy.Update having assigned My_NMA at least once before the boss dies.
        finalenemy.My_NMA.Stop();
        Invoke("activefalse", 5f);
    }

    public virtual void activefalse()
    {
        warrior.SetActive(false);
        missioncomplete();
    }

    public virtual void OnGUI()
    {
    }

    public virtual void missioncomplete()
    {
        // With scaled time frozen, gameplay stops, but gameUI1 still draws its end buttons because
        // OnGUI keeps running at timeScale 0.
        Time.timeScale = 0f;
        pausebtn.SetActive(false);
        completediaglgue.SetActive(true);
        gameUI1.missioncomplete = true;
    }
}
