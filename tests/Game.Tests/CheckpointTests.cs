/*
 * Plays the level up to its first checkpoint. Killing the first enemy group destroys it and wakes
 * the next one. It also switches which sword collision scripts are on and draws the checkpoint
 * message with its Ok button. Tapping Ok starts an automatic walk to patrol point 0, and the
 * camera zooms in while it runs; starting the level again from the menu undoes the zoom. The mouse
 * test checks the player's yaw limit and that turning stops while a checkpoint shows. Statics such
 * as gameUI1.checkpointcleared1 and playerautostart.patrolPointIndex are read directly after each
 * Play.Level.
 */
using UnityEngine;
using Xunit;

/// <summary>Enemy groups, checkpoints and the walk between fights: enemys, gameUI1, playerautostart, rotationlimit.</summary>
public class CheckpointTests
{
    [Fact]
    public void ClearedGroupGivesWayToTheNextAndShowsTheCheckpoint()
    {
        Play.Level();
        GameObject sword = Play.Find("shortSword");
        Assert.True(sword.GetComponent<playerswordcollision1>().enabled);
        Assert.False(sword.GetComponent<playerswordcollision2>().enabled);
        // No checkpoint button is drawn before any group is cleared.
        Assert.False(Play.Drew(" Ok "));
        GameObject group0 = Play.Group(0), group1 = Play.Group(1);
        Assert.False(group1.activeSelf);

        Play.Strike("enemy1");
        Play.Strike("enemy1");
        // 3.2 seconds is long enough for the dead group to be destroyed and the next group to be
        // switched on.
        Host.Run(3.2f);
        Assert.True(group0 == null);
        Assert.True(group1.activeSelf);
        Assert.False(sword.GetComponent<playerswordcollision1>().enabled);
        Assert.True(sword.GetComponent<playerswordcollision2>().enabled);
        Assert.True(sword.GetComponent<playerswordcollision3>().enabled);
        Assert.True(Play.Drew("        Good \nProceed Further....!!!!"));
        Assert.True(Play.Drew(" Ok "));

        // setEnemyStatus is expected to turn the current group back on even after other code has
        // switched it off.
        group1.SetActive(false);
        Play.Script<enemys>("GameController").setEnemyStatus();
        Assert.True(group1.activeSelf);
    }

    [Fact]
    public void OkStartsTheWalkToTheNextPatrolPointAndTheCameraZooms()
    {
        Play.Level();
        Play.ClearGroupsBefore(1);
        playerautostart walk = Play.Script<playerautostart>("Third Person Control");
        Assert.False(walk.enabled);
        // checkpointcleared1 is set in the same frame as the tap, but the walk script is only
        // enabled on the next frame.
        Play.Tap(" Ok ");
        Assert.True(gameUI1.checkpointcleared1);
        Host.Frame();
        Assert.True(walk.enabled);
        Host.Run(2);
        // After 2 seconds the hero is between 7 and 9 along z, so the walk covers roughly 4 units
        // a second.
        Assert.InRange(Play.Hero.position.z, 7, 9);
        Assert.Equal(0, playerautostart.patrolPointIndex);
        Assert.True(enemys.point1);
        Host.Run(3.5f);
        Assert.False(enemys.point1);
        Play.Until(() => !walk.enabled, 4);
        Assert.Equal(Play.Find("patrolpoint0").transform.position, Play.Hero.position);
        Assert.Equal(1, playerautostart.patrolPointIndex);
        // The field of view is sampled when the walk ends. Three more seconds must narrow it by at
        // least a degree but never below 50.
        float fov = Camera.main.fieldOfView;
        Host.Run(3);
        Assert.False(walk.enabled);
        Assert.Equal(Play.Find("patrolpoint0").transform.position, Play.Hero.position);
        Assert.InRange(Camera.main.fieldOfView, 50, fov - 1);

        // Going back to the menu and pressing play must restore a field of view of 60, so the zoom
        // does not carry into a new game.
        Application.LoadLevel(0);
        Host.Frame();
        Assert.True(Scenes.Press("playbtn"));
        Host.Run(4);
        Assert.Equal(60, Camera.main.fieldOfView, 3);
    }

    [Fact]
    public void MouseTurnsPlayerWithinItsLimitUnlessACheckpointShows()
    {
        Play.Level();
        Transform player = Play.Find("Player").transform;
        // With Mouse X held at 1, one frame turns the player 15 degrees, and a further second
        // stops at 60, the upper yaw limit.
        Host.Axes["Mouse X"] = 1;
        Host.Frame();
        Assert.Equal(15, player.localEulerAngles.y, 3);
        Host.Run(1);
        Assert.Equal(60, player.localEulerAngles.y, 3);

        Host.Axes["Mouse X"] = -1;
        // Showing the checkpoint disables rotationlimit, so with Mouse X at -1 the yaw stops
        // changing.
        Play.ClearGroupsBefore(1);
        Host.Run(0.5f);
        Assert.False(Play.Script<rotationlimit>("Player").enabled);
        Assert.InRange(player.localEulerAngles.y, 15, 60);
        float yaw = player.localEulerAngles.y;
        Host.Run(0.5f);
        Assert.Equal(yaw, player.localEulerAngles.y, 3);
    }
}
