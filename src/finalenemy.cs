/*
 * Drives one melee opponent each frame. While finalenemycollision.warriordeath is false, it turns
 * toward mainplayer, sends its NavMeshAgent to the object named "ArcherPlayer", and picks idle,
 * walk or a timed attack cycle by distance. The agent, the distance and the attack countdown are
 * public statics. finalenemycollision.stop halts the agent through My_NMA, which is assigned only
 * once Update has run. Start sets the clip layers and starts the countdown at 15.
 */
using System;
using UnityEngine;
[Serializable]
public class finalenemy : MonoBehaviour
{
    public Transform ancientwarrior;

    public Transform player;

    public GameObject warrior;

    public GameObject mainplayer;

    [NonSerialized]
    public static NavMeshAgent My_NMA;

    private Vector3 PlayerPosition;

    private Vector3 PlayerDirection;

    [NonSerialized]
    public static float PlayerDistance;

    public GameObject Player;

    private Transform MyTransform;

    public bool rotate;

    public AnimationClip warriorwalk;

    public AnimationClip warriorattack1;

    public AnimationClip warriorattack2;

    public AnimationClip warriorattack3;

    public AnimationClip warriorattack4;

    public AnimationClip warrioridle;

    [NonSerialized]
    public static float myTimer;

    private string textTime;

    private int minutes;

    private int seconds;

    private int fraction;

    public virtual void Start()
    {
        minutes = 0;
        seconds = 0;
        fraction = 0;
        myTimer = 15f;
        ancientwarrior.animation[warriorwalk.name].layer = 1;
        ancientwarrior.animation[warriorattack1.name].layer = 2;
        ancientwarrior.animation[warriorattack2.name].layer = 3;
        ancientwarrior.animation[warriorattack3.name].layer = 6;
        ancientwarrior.animation[warriorattack4.name].layer = 5;
        ancientwarrior.animation[warrioridle.name].layer = 4;
        ancientwarrior.animation[warriorattack1.name].speed = 0.7f;
        ancientwarrior.animation[warriorattack2.name].speed = 0.7f;
    }

    public virtual void Update()
    {
        if (!finalenemycollision.warriordeath)
        {
            // Slerp with t = deltaTime * 9 covers about 15% of the remaining turn at 60 fps (1/60
            // * 9 = 0.15); the next line keeps only the yaw.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(mainplayer.transform.position - transform.position), Time.deltaTime * 9f);
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0f);
            // The component lookup and the name search repeat every frame, so if nothing is named
            // "ArcherPlayer", Player is null and reading its transform throws.
            My_NMA = (NavMeshAgent)GetComponent(typeof(NavMeshAgent));
            MyTransform = transform;
            Player = GameObject.Find("ArcherPlayer");
            PlayerPosition = Player.transform.position;
            PlayerDirection = PlayerPosition - MyTransform.position;
            PlayerDistance = Vector3.Distance(PlayerPosition, MyTransform.position);
            My_NMA.SetDestination(PlayerPosition);
            My_NMA.updatePosition = true;
            My_NMA.updateRotation = true;
            // Three bands: beyond 15.959694 the agent stops and idles, down to 2.680434 it walks,
            // and closer it stops to attack; e.g. at 10 units the walk clip plays.
            if (PlayerDistance > 15.959694f)
            {
                ancientwarrior.animation.Play(warrioridle.name, PlayMode.StopAll);
                My_NMA.Stop();
            }
            else if (PlayerDistance <= 15.959694f && PlayerDistance > 2.680434f)
            {
                ancientwarrior.animation.Play(warriorwalk.name, PlayMode.StopAll);
            }
            else if (PlayerDistance <= 2.680434f)
            {
                My_NMA.Stop();
                // Attacks continue while HEALTH is 0 or more, e.g. at 50. The death clip is
                // checked on this GameObject's own Animation, not on ancientwarrior.
                if (finalenemycollision.HEALTH >= 0 && !animation.IsPlaying("AncientWarrior@death") && !finalenemycollision.warriordeath)
                {
                    myTimer -= Time.deltaTime;
                    // Time left picks the move, crossfaded over 1.5 s: 15-12 attack2, 12-9 idle,
                    // 9-7 attack1, 7-4 attack2, 4-1 attack3, below 0 attack4. E.g. after 7.5 s in
                    // range, myTimer is 7.5 and attack1 plays. Values on a bound or between 1 and
                    // 0 match no branch and leave the current clip playing.
                    if (myTimer < 15f && myTimer > 12f)
                    {
                        ancientwarrior.animation.CrossFade(warriorattack2.name, 1.5f, PlayMode.StopAll);
                    }
                    else if (myTimer < 12f && myTimer > 9f)
                    {
                        ancientwarrior.animation.CrossFade(warrioridle.name, 1.5f, PlayMode.StopAll);
                    }
                    else if (myTimer < 9f && myTimer > 7f)
                    {
                        ancientwarrior.animation.CrossFade(warriorattack1.name, 1.5f, PlayMode.StopAll);
                    }
                    else if (myTimer < 7f && myTimer > 4f)
                    {
                        ancientwarrior.animation.CrossFade(warriorattack2.name, 1.5f, PlayMode.StopAll);
                    }
                    else if (myTimer < 4f && myTimer > 1f)
                    {
                        ancientwarrior.animation.CrossFade(warriorattack3.name, 1.5f, PlayMode.StopAll);
                    }
                    else if (myTimer < 0f)
                    {
                        ancientwarrior.animation.CrossFade(warriorattack4.name, 1.5f, PlayMode.StopAll);
                    }
                }
            }
        }
    }
}
