/*
 * Drives the enemy AI and the sword's damage through the level's enemy groups. Chase places the
 * hero at set distances behind an enemy along z and checks the idle, walk and attack states in
 * turn. EnemyChasesAndAttacksUntilDead runs Chase for three enemy types and then checks that a
 * dead enemy no longer moves or turns. SwordHitsBleedHurtAndKill follows hit effects, sounds and
 * health for three enemies. The boss test plays the last group twice, through to the
 * mission-complete screen and the menu.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Enemy controllers, the sword's hits on them, and the boss.</summary>
public class EnemyTests
{
    // Far: idle and agent stopped; in range: walks and closes in; in reach: stops and attacks on its countdown.
    static void Chase(string enemy, string idle, string walk, float range, string firstAttack, float secondAfter, string secondAttack)
    {
        GameObject e = Play.Find(enemy);
        Vector3 start = e.transform.position;
        // range + 5 keeps the hero outside the enemy's reaction distance. The enemy must stay
        // idle, with its agent stopped and its z unchanged.
        Play.Hero.position = start - new Vector3(0, 0, range + 5);
        Host.Run(0.5f);
        Assert.True(Play.Playing(enemy, idle), string.Join(" ", e.animation.Playing) + " " + Host.Errors.FirstOrDefault());
        Assert.True(e.GetComponent<NavMeshAgent>().isStopped);
        Assert.Equal(start.z, e.transform.position.z, 2);

        // range - 3 is inside that distance. The enemy walks and must close at least one unit
        // along z within half a second.
        Play.Hero.position = start - new Vector3(0, 0, range - 3);
        Host.Run(0.5f);
        Assert.True(Play.Playing(enemy, walk));
        Assert.True(e.transform.position.z < start.z - 1);
        // Until waits up to 10 seconds for the agent to stop within reach. The next frame starts
        // the first attack, and secondAfter seconds later the second clip is playing.
        Play.Until(() => e.GetComponent<NavMeshAgent>().isStopped, 10);
        Host.Frame();
        Assert.True(Play.Playing(enemy, firstAttack));
        Host.Run(secondAfter);
        Assert.True(Play.Playing(enemy, secondAttack));
    }

    /// <summary>
    /// Each row names an enemy from a later group, so ClearGroupsBefore clears the groups ahead of
    /// it first. strikesToKill is the number of sword strikes that enemy takes to die.
    /// </summary>
    [Theory]
    [InlineData(0, "enemy1", "enemyidle", "enemywalk", 17.96f, "enemyattack1", 3.5f, "enemyattack2", 2)]
    [InlineData(4, "enemy11", "adventureidle", "adventurewalk", 22.96f, "adventureattack1", 5.5f, "adventureidle", 2)]
    [InlineData(2, "enemy8", "enemyidle", "enemywalk", 17.96f, "enemyattack1", 3.5f, "enemyattack2", 3)]
    public void EnemyChasesAndAttacksUntilDead(int group, string enemy, string idle, string walk, float range,
        string firstAttack, float secondAfter, string secondAttack, int strikesToKill)
    {
        Play.Level();
        Play.ClearGroupsBefore(group);
        Chase(enemy, idle, walk, range, firstAttack, secondAfter, secondAttack);
        for (int i = 0; i < strikesToKill; i++) Play.Strike(enemy);
        Transform e = Play.Find(enemy).transform;
        Vector3 at = e.position;
        Quaternion facing = e.rotation;
        // The hero is moved to the side after the kill so that a living enemy would turn and
        // follow. The body must keep both its position and its facing.
        Play.Hero.position = at + new Vector3(10, 0, -5);
        Host.Run(2);
        Assert.Equal(at, e.position);
        Assert.Equal(facing.eulerAngles, e.rotation.eulerAngles);
    }

    [Fact]
    public void SwordHitsBleedHurtAndKill()
    {
        Play.Level();
        Host.Contact(Play.Find("shortSword"), Play.Find("enemy1"));
        Assert.True(Play.Playing("enemy1", "hitanim"));
        Host.Frame();
        Assert.NotNull(Play.Find("blood(Clone)"));
        Assert.Equal(1, Play.Count("shortSword sound hitsound"));
        // The asserted health falls by 250 per hit. It reads 250 after the first contact, the next
        // strike kills, and a strike on the dead body gives -250 while still playing the hit
        // sound.
        Assert.Equal(250, playerswordcollision1.HEALTH);
        Play.Strike("enemy1");
        Assert.True(Play.Playing("enemy1", "Dead"));
        Assert.Equal(1, Play.Count("shortSword sound diesound"));
        Assert.True(Play.Find("enemy1").GetComponent<NavMeshAgent>().isStopped);
        Play.Strike("enemy1");
        Assert.Equal(-250, playerswordcollision1.HEALTH);
        Assert.Equal(2, Play.Count("shortSword sound hitsound"));
        // Until returns the time it waited. The dead enemy is destroyed about three seconds after
        // dying; enemy11 below takes about four.
        Assert.InRange(Play.Until(() => Play.Find("enemy1") == null, 4), 2.9f, 3.1f);

        Play.ClearGroupsBefore(2);
        Play.Strike("enemy8");
        Play.Strike("enemy8");
        // enemy8 survives two strikes with 100 health and no death flag, then dies on the third.
        Assert.Equal(100, playerswordcollisioncoveredarmor.HEALTH);
        Assert.False(playerswordcollisioncoveredarmor.enemy8death);
        Play.Strike("enemy8");
        Assert.True(Play.Playing("enemy8", "Dead"));

        Play.ClearGroupsBefore(4);
        Play.Strike("enemy11");
        Play.Strike("enemy11");
        Assert.True(Play.Playing("enemy11", "die 2"));
        Assert.InRange(Play.Until(() => Play.Find("enemy11") == null, 5), 3.9f, 4.1f);
    }

    [Fact]
    public void BossFightsFallsAndCompletesTheMission()
    {
        // Two rounds check that the boss's death flag and the mission state start over when the
        // level loads again.
        for (int round = 0; round < 2; round++)
        {
            Play.Level();
            Play.ClearGroupsBefore(7);
            Assert.True(Play.Script<finalenemycollision>("shortSword").enabled);
            Chase("enemy20", "warrioridle", "warriorwalk", 15.96f, "warriorattack2", 3.5f, "warrioridle");
            for (int i = 0; i < 3; i++) Play.Strike("enemy20");
            Assert.False(finalenemycollision.warriordeath);
            Play.Strike("enemy20");
            Assert.True(Play.Playing("enemy20", "AncientWarrior@death"));
            Assert.InRange(Play.Until(() => Play.Find("enemy20") == null, 6), 4.9f, 5.1f);
            Assert.NotNull(Play.Find("completediaglgue"));
            Host.Frame();
            Assert.True(gameUI1.missioncomplete);
            // The mission-complete screen draws two buttons whose text is a single space. Tapping
            // one loads level 0, where the menu hero plays strike1 by 2 seconds and strike2 by 5.
            Assert.Equal(2, Host.Drawn.Count(d => d.text == " "));
            Assert.Empty(Host.Errors);
            Play.Tap(" ");
            Host.Frame();
            Assert.Equal(0, Host.LoadedLevel);
            Assert.NotNull(Play.Find("Menu"));
            Host.Run(2);
            Assert.True(Play.Playing("MenuHero", "strike1"));
            Host.Run(3);
            Assert.True(Play.Playing("MenuHero", "strike2"));
        }
    }
}
