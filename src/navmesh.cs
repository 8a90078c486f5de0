/*
 * Drives a chasing enemy each frame. It pins the object to a fixed height; then, while
 * playerswordcollision1.enemydeath is false, it turns toward mainplayer, sets its NavMeshAgent's
 * destination to the object named "ArcherPlayer", and picks idle, walk or a timed attack cycle
 * from the distance. The agent, the distance and the countdown are public statics, so every
 * instance shares them and the last one to update wins. Start sets the clip layers, starts the
 * countdown at 10 and unfreezes time.
 */
using System;
using UnityEngine;
[Serializable]
public class navmesh : MonoBehaviour
{
    public Transform robber;

    public Transform player;

    public GameObject enemy;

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

    public AnimationClip enemywalk;

    public AnimationClip enemyattack1;

    public AnimationClip enemyattack2;

    public AnimationClip enemyattack3;

    public AnimationClip enemyattack4;

    public AnimationClip enemyidle;

    public AnimationClip sowrdstance;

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
        // Every instance's Start resets this shared countdown to 10, and every instance in attack
        // range subtracts its own deltaTime from it.
        myTimer = 10f;
        robber.animation[enemywalk.name].layer = 1;
        robber.animation[enemyattack1.name].layer = 2;
        robber.animation[enemyattack2.name].layer = 3;
        robber.animation[enemyattack3.name].layer = 5;
        robber.animation[enemyattack4.name].layer = 6;
        robber.animation[enemyidle.name].layer = 4;
        robber.animation[enemyattack1.name].speed = 0.7f;
        robber.animation[enemyattack2.name].speed = 0.7f;
        robber.animation[sowrdstance.name].layer = 7;
        // Starting this component also undoes any earlier freeze of scaled time.
        Time.timeScale = 1f;
    }

    public virtual void Update()
    {
        // The height is forced before the death check, so a dead enemy still stays pinned at this
        // y.
        float groundHeight = 0.09460711f;
        Vector3 position = transform.position;
        position.y = groundHeight;
        transform.position = position;
        if (!playerswordcollision1.enemydeath)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(mainplayer.transform.position - transform.position), Time.deltaTime * 9f);
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0f);
            My_NMA = (NavMeshAgent)GetComponent(typeof(NavMeshAgent));
            MyTransform = transform;
            Player = GameObject.Find("ArcherPlayer");
            PlayerPosition = Player.transform.position;
            PlayerDirection = PlayerPosition - MyTransform.position;
            PlayerDistance = Vector3.Distance(PlayerPosition, MyTransform.position);
            My_NMA.SetDestination(PlayerPosition);
            My_NMA.updatePosition = true;
            My_NMA.updateRotation = true;
            // Bands: beyond 17.959694 the agent stops and idles, down to 2.210434 it walks, and
            // closer it stops and attacks; e.g. at 5 units the walk clip plays.
            if (PlayerDistance > 17.959694f)
            {
                robber.animation.Play(enemyidle.name, PlayMode.StopAll);
                My_NMA.Stop();
            }
            else if (PlayerDistance <= 17.959694f && PlayerDistance > 2.210434f && !playerswordcollision1.enemydeath)
            {
                robber.animation.Play(enemywalk.name, PlayMode.StopAll);
            }
            else if (PlayerDistance <= 2.210434f)
            {
                My_NMA.Stop();
                // Attacks run while HEALTH is 0 or more and no "Dead" clip is playing on this
                // GameObject's own Animation, not on robber.
                if (playerswordcollision1.HEALTH >= 0 && !animation.IsPlaying("Dead") && !playerswordcollision1.enemydeath)
                {
                    myTimer -= Time.deltaTime;
                    // Countdown windows, each crossfaded over 1.5 s: 10-7 attack1, 7-5 attack2,
                    // 5-2 sowrdstance, 2-0 attack3, below 0 attack4. E.g. after 6 s in range
                    // myTimer is 4 and the stance plays. Exact boundary values match no branch and
                    // keep the current clip.
                    if (myTimer < 10f && myTimer > 7f)
                    {
                        robber.animation.CrossFade(enemyattack1.name, 1.5f, PlayMode.StopAll);
                    }
                    else if (myTimer < 7f && myTimer > 5f)
                    {
                        robber.animation.CrossFade(enemyattack2.name, 1.5f, PlayMode.StopAll);
                    }
                    else if (myTimer < 5f && myTimer > 2f)
                    {
                        robber.animation.CrossFade(sowrdstance.name, 1.5f, PlayMode.StopAll);
                    }
                    else if (myTimer < 2f && myTimer > 0f)
                    {
                        robber.animation.CrossFade(enemyattack3.name, 1.5f, PlayMode.StopAll);
                    }
                    else if (myTimer < 0f)
                    {
                        robber.animation.CrossFade(enemyattack4.name, 1.5f, PlayMode.StopAll);
                    }
                }
            }
        }
    }
}
