/*
 * Chases ArcherPlayer with the armoured robber's NavMeshAgent until
 * playerswordcollisioncoveredarmor.enemy8death is true. Update pins the height, turns toward
 * mainplayer in yaw only, and sets the agent's destination every frame. The idle branch then stops
 * the agent again. Within attack range, the static myTimer selects one of four attacks or the
 * sword stance. The timer starts at 10 in Start and counts down only while the robber is in attack
 * range.
 */
using UnityEngine;

/// <summary>
/// Armoured robber, as navmesh is written: it idles beyond 17.96 units, walks in range and stops
/// to run its 10 second attack cycle within 2.21 units, until playerswordcollisioncoveredarmor.enemy8death is set.
/// </summary>
public class navmeshcovered : MonoBehaviour
{
    /// <summary>
    /// Every clip is played on this Transform's Animation. In the scene it is the enemy object that
    /// carries this script.
    /// </summary>
    public Transform robber;

    public GameObject mainplayer;

    [System.NonSerialized]
    public static NavMeshAgent My_NMA;

    public AnimationClip enemywalk;

    public AnimationClip enemyattack1;

    public AnimationClip enemyattack2;

    public AnimationClip enemyattack3;

    public AnimationClip enemyattack4;

    public AnimationClip enemyidle;

    public AnimationClip sowrdstance;

    [System.NonSerialized]
    public static float myTimer;

    public virtual void Start()
    {
        myTimer = 10f;
        // The clips are fetched by name, so the Animation on robber must hold clips with these
        // names. Only attacks 1 and 2 are slowed to 0.7.
        robber.animation[enemywalk.name].layer = 1;
        robber.animation[enemyattack1.name].layer = 2;
        robber.animation[enemyattack2.name].layer = 3;
        robber.animation[enemyattack3.name].layer = 5;
        robber.animation[enemyattack4.name].layer = 6;
        robber.animation[enemyidle.name].layer = 4;
        robber.animation[enemyattack1.name].speed = 0.7f;
        robber.animation[enemyattack2.name].speed = 0.7f;
        robber.animation[sowrdstance.name].layer = 7;
    }

    public virtual void Update()
    {
        Vector3 position = transform.position;
        // The robber's height is fixed at this value every frame, before any steering runs.
        position.y = 0.09460711f;
        transform.position = position;
        if (!playerswordcollisioncoveredarmor.enemy8death)
        {
            // Easing by 9 times deltaTime closes about 15% of the turn per frame at 60 fps; the
            // next line keeps only the yaw.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(mainplayer.transform.position - transform.position), Time.deltaTime * 9f);
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0f);
            My_NMA = (NavMeshAgent)GetComponent(typeof(NavMeshAgent));
            Vector3 PlayerPosition = GameObject.Find("ArcherPlayer").transform.position;
            float PlayerDistance = Vector3.Distance(PlayerPosition, transform.position);
            // The destination is updated even when the robber is idle, and the Stop call in the
            // idle branch holds the agent still.
            My_NMA.SetDestination(PlayerPosition);
            My_NMA.updatePosition = true;
            My_NMA.updateRotation = true;
            // This robber's ranges are shorter than the adventurers': at 20 away it idles, at 10
            // it walks, and at 2 it attacks.
            if (PlayerDistance > 17.959694f)
            {
                robber.animation.Play(enemyidle.name, PlayMode.StopAll);
                My_NMA.Stop();
            }
            else if (PlayerDistance > 2.210434f)
            {
                robber.animation.Play(enemywalk.name, PlayMode.StopAll);
            }
            else
            {
                My_NMA.Stop();
                // HEALTH is playerswordcollisioncoveredarmor's static value. "Dead" is the death
                // clip name this enemy is wired with.
                if (playerswordcollisioncoveredarmor.HEALTH >= 0 && !animation.IsPlaying("Dead"))
                {
                    // Attack1 until 7, attack2 until 5, sword stance until 2, attack3 until 0,
                    // then attack4 once negative.
                    myTimer -= Time.deltaTime;
                    // Tracing the timer, 8 gives attack 1, 6 attack 2, 3 the stance, 1 attack 3,
                    // and -0.1 attack 4. The exact values 7, 5, 2 and 0 match nothing for that
                    // frame.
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
                        // Once negative, the timer never returns above 0 unless a Start runs, so
                        // attack 4 repeats from then on.
                        robber.animation.CrossFade(enemyattack4.name, 1.5f, PlayMode.StopAll);
                    }
                }
            }
        }
    }
}
