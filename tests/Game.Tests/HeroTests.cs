/*
 * Tests the hero's on-screen controls: the move and rotate joysticks, the weapon, horse, jump,
 * fire and attack buttons, and the escape dialog. Play.Hold keeps a touch on a joystick and
 * Host.Touches.Clear lifts it. A touch counts as begun only in the first frame its position is
 * held, so each new direction is set by clearing and then holding again. Movement is judged by
 * distance covered over fixed times and by the clip names playing on ArcherPlayer or horseSaddle.
 */
using UnityEngine;
using Xunit;

/// <summary>The hero's controls: PlayerRelativeControl, Joystick, FireButton, attackenemy.</summary>
public class HeroTests
{
    [Fact]
    public void MoveStickWalksThenRunsAndCentringGivesIdle()
    {
        Play.Level();
        Assert.Equal(Play.Find("PlayerSpawn").transform.position, Play.Hero.position);
        // Holding the stick up at 0.9 walks the hero about one unit a second, giving 1.8 to 2.1
        // along z after 2 seconds.
        Play.Hold("moveJoystick", 0, 0.9f);
        Host.Run(2);
        Assert.InRange(Play.Hero.position.z, 1.8f, 2.1f);
        Assert.True(Play.Playing("ArcherPlayer", "walkSword"));
        // With the sword chosen, 8.5 more seconds of holding pass before the run is measured. The
        // following second covers about 1.5 units.
        Play.Tap("Sword");
        Host.Run(8.5f);
        float z = Play.Hero.position.z;
        Host.Run(1);
        Assert.InRange(Play.Hero.position.z - z, 1.45f, 1.55f);
        Assert.True(Play.Playing("ArcherPlayer", "runPlayerWithSwordForwAnim"));
        Assert.Equal(0, Play.Hero.position.y);

        // Lifting the touch and waiting two frames returns the hero to idle.
        // PlayerRelativeControl.myTimer is expected to read 10 afterwards.
        Host.Touches.Clear();
        Host.Frame();
        Host.Frame();
        Assert.True(Play.Playing("ArcherPlayer", "idle"));
        Assert.Equal(10f, PlayerRelativeControl.myTimer);

        // Pulling the stick down walks backwards with walkSword. In one second the hero must lose
        // at least 0.8 of the 1.5 units gained.
        Play.Hold("moveJoystick", 0, -1);
        Host.Run(1);
        Assert.True(Play.Playing("ArcherPlayer", "walkSword"));
        Assert.True(Play.Hero.position.z < z + 1.5f - 0.8f);
        Host.Touches.Clear();
        // A sideways hold at 0.9 runs right with the sword clip, covering 0.75 to 0.95 along x in
        // one second.
        Play.Hold("moveJoystick", 0.9f, 0);
        Host.Run(1);
        Assert.True(Play.Playing("ArcherPlayer", "runPlayerWithSwordRightAnim"));
        Assert.InRange(Play.Hero.position.x, 0.75f, 0.95f);
        Host.Touches.Clear();
        Play.Hold("moveJoystick", -0.9f, 0);
        Host.Frame();
        Host.Frame();
        Assert.True(Play.Playing("ArcherPlayer", "runPlayerWithSwordLeftAnim"));

        Host.Touches.Clear();
        // A full diagonal of (-1, -1) still covers only about one unit in a second, with both x
        // and z falling by more than 0.6.
        Play.Hold("moveJoystick", -1, -1);
        Vector3 from = Play.Hero.position;
        Host.Run(1);
        Assert.True(Play.Playing("ArcherPlayer", "walkSword"));
        Assert.InRange(Vector3.Distance(from, Play.Hero.position), 0.9f, 1.05f);
        Assert.True(Play.Hero.position.x < from.x - 0.6f && Play.Hero.position.z < from.z - 0.6f);

        Host.Touches.Clear();
        // On a desktop platform the Vertical and Horizontal axes replace the stick. A full
        // Vertical axis covers about one unit in one second.
        Host.SetPlatform(RuntimePlatform.WindowsPlayer);
        Host.Axes["Vertical"] = 1;
        z = Play.Hero.position.z;
        Host.Run(1);
        Assert.InRange(Play.Hero.position.z - z, 0.9f, 1.05f);
        Host.Axes["Vertical"] = 0;
        Host.Axes["Horizontal"] = -1;
        Host.Frame();
        Host.Frame();
        Assert.True(Play.Playing("ArcherPlayer", "runPlayerWithSwordLeftAnim"));
    }

    [Fact]
    public void RotateStickYawsHeroAndPitchesPivotOnlyOnTheGround()
    {
        Play.Level();
        // Holding the rotate stick at (0.8, 0.8) for a second yaws the hero to about 40 degrees.
        // It also pitches CameraPivot to a local x of about 340, which is -20 wrapped.
        Play.Hold("rotateJoystick", 0.8f, 0.8f);
        Host.Run(1);
        Assert.InRange(Play.Hero.eulerAngles.y, 38, 42);
        Assert.InRange(Play.Find("CameraPivot").transform.localEulerAngles.x, 339, 341);

        float yaw = Play.Hero.eulerAngles.y;
        // At y 30 the hero is off the ground, and the held stick leaves its yaw unchanged. Once it
        // lands, the yaw passes 45.
        Play.Hero.position = new Vector3(0, 30, 0);
        Host.Run(1);
        Assert.Equal(yaw, Play.Hero.eulerAngles.y, 3);
        Assert.True(Play.Hero.position.y > 0);
        Play.Until(() => Play.Hero.position.y == 0, 5);
        Host.Run(0.5f);
        Assert.True(Play.Hero.eulerAngles.y > 45);
    }

    [Fact]
    public void WeaponChoiceShowsBowAndQuiverAndPicksRunClips()
    {
        Play.Level();
        Play.Hold("moveJoystick", 0.9f, 0);
        // The bow and quiver exist only while the bow is chosen. The run clip name follows the
        // weapon: without a weapon, with the bow, or with the sword.
        Assert.Null(Play.Find("bow"));
        Host.Frame();
        Host.Frame();
        Assert.True(Play.Playing("ArcherPlayer", "runPlayerWithoutWeaponRightAnim"));
        Play.Tap("Bow");
        Host.Frame();
        Assert.NotNull(Play.Find("bow"));
        Assert.NotNull(Play.Find("quiver"));
        Assert.True(Play.Playing("ArcherPlayer", "runPlayerWithBowRightAnim"));
        Play.Tap("Sword");
        Host.Frame();
        Assert.Null(Play.Find("bow"));
        Assert.Null(Play.Find("quiver"));
        Assert.True(Play.Playing("ArcherPlayer", "runPlayerWithSwordRightAnim"));
        Play.Tap("No Weapon");
        Host.Frame();
        Assert.Null(Play.Find("bow"));
        Assert.True(Play.Playing("ArcherPlayer", "runPlayerWithoutWeaponRightAnim"));
    }

    [Fact]
    public void HorseMountsRunsTurnsRearsAndDismounts()
    {
        Play.Level();
        Transform archer = Play.Find("ArcherPlayer").transform;
        // Tapping Horse parents ArcherPlayer under the horse's Bip01 Spine1 bone and shows the
        // saddle. Tapping it again puts the archer back under Player.
        Play.Tap("Horse");
        Host.Frame();
        Assert.True(Play.Playing("horseSaddle", "HorseGetOnAnim"));
        Assert.Equal("Bip01 Spine1", archer.parent.name);
        Assert.True(Play.Find("horseSaddle").renderer.enabled);
        Play.Hold("moveJoystick", 0, 0.9f);
        Host.Run(0.2f);
        Assert.True(Play.Playing("ArcherPlayer", "PlayerGetOnAnim"));
        Host.Run(10);
        Assert.True(Play.Playing("horseSaddle", "HorseRunAnim"));
        Assert.True(Play.Playing("ArcherPlayer", "PlayerRunAnim"));
        Host.Touches.Clear();
        Play.Hold("moveJoystick", 0.9f, 0);
        Host.Frame();
        Host.Frame();
        Assert.True(Play.Playing("horseSaddle", "HorseRightTurnAnim"));
        Assert.True(Play.Playing("ArcherPlayer", "PlayerRightTurnAnim"));

        Host.Touches.Clear();
        Host.Frame();
        // Jump while mounted plays the two-leg rearing clips on both horse and rider.
        Play.Tap("Jump");
        Host.Frame();
        Assert.True(Play.Playing("horseSaddle", "Horsetwolegjump"));
        Assert.True(Play.Playing("ArcherPlayer", "playertwoleghorseAnim"));
        Assert.NotNull(Play.Find("frontrightfoot"));
        Assert.Null(Play.Find("head"));

        Host.Run(1);
        Play.Tap("Horse");
        Host.Frame();
        Assert.True(Play.Playing("horseSaddle", "HorseGetOffAnim"));
        Assert.Equal("Player", archer.parent.name);
        // Off the horse with no weapon chosen, Jump plays the unarmed jump clip.
        Play.Tap("Jump");
        Host.Frame();
        Assert.True(Play.Playing("ArcherPlayer", "jumpPlayerWithoutWeaponAnim"));
    }

    [Fact]
    public void FiringTheBowHoldsTheHeroStill()
    {
        Play.Level();
        // Fire does nothing until the bow is chosen. Once fired, the hero stays at z 0 for 0.8
        // seconds despite the held stick, then moves within the next second.
        Play.Tap("Fire");
        Assert.False(FireButton.fireSelected);
        Play.Tap("Bow");
        Play.Tap("Fire");
        Play.Hold("moveJoystick", 0, 0.9f);
        Host.Run(0.8f);
        Assert.Equal(0, Play.Hero.position.z);
        Host.Run(1);
        Assert.True(Play.Hero.position.z > 0.5f);
    }

    [Fact]
    public void AttackButtonsCycleAttackOneAttackTwoNothingThenStance()
    {
        Play.Level();
        // Three taps on Attck1 play attack 1, then attack 2, then reset touchcount1 to 0. The
        // stance clip follows about three seconds later.
        Play.Tap("Attck1");
        Host.Frame();
        Assert.True(Play.Playing("ArcherPlayer", "archerattck1"));
        Play.Tap("Attck1");
        Host.Frame();
        Assert.True(Play.Playing("ArcherPlayer", "archerattck2"));
        Play.Tap("Attck1");
        Host.Frame();
        Assert.Equal(0, Play.Script<PlayerRelativeControl>("Third Person Control").touchcount1);
        Assert.InRange(Play.Until(() => Play.Playing("ArcherPlayer", "archerstanceanim"), 4), 2.8f, 3.1f);
        // A new attack after the stance is not cut short by clears left over from the last one.
        Host.Run(0.5f);
        Play.Tap("Attck1");
        Host.Frame();
        Assert.True(Play.Playing("ArcherPlayer", "archerattck1"));

        Play.Level();
        attackenemy touch = Play.Script<attackenemy>("Player");
        // The attackenemy button is a screen point at 85% of the width and 15% of the height. On
        // the default 1280 by 720 screen that is (1088, 108).
        Vector2 button = new Vector2(Screen.width * 0.85f, Screen.height * 0.15f);
        foreach (string clip in new[] { "archerattck1", "archerattck2" })
        {
            // Each press is one frame held and one frame released, and the clip is checked after
            // the release.
            Host.Touches.Add(button);
            Host.Frame();
            Host.Touches.Clear();
            Host.Frame();
            Assert.True(Play.Playing("ArcherPlayer", clip));
        }
        Host.Touches.Add(button);
        Host.Frame();
        // The third press resets touchcount1 and button1attck1. The touch must not have moved the
        // hero off PlayerSpawn.
        Assert.Equal(0, touch.touchcount1);
        Assert.False(touch.button1attck1);
        Assert.Equal(Play.Find("PlayerSpawn").transform.position, Play.Hero.position);
        // A touch held on the button is one press; after the stance the next press plays attack 2.
        Host.Touches.Clear();
        Host.Frame();
        Host.Touches.Add(button);
        Host.Run(0.5f);
        Assert.Equal(1, touch.touchcount1);
        Host.Touches.Clear();
        Play.Until(() => Play.Playing("ArcherPlayer", "archerstanceanim"), 4);
        Host.Run(0.5f);
        Host.Touches.Add(button);
        Host.Frame();
        Host.Frame();
        Assert.True(Play.Playing("ArcherPlayer", "archerattck2"));
    }

    [Fact]
    public void EscapeOpensQuitDialogAndEndOfGameStopsTheControls()
    {
        Play.Level();
        // Escape opens the quit dialog drawn with texQuit. Its image buttons draw with empty text,
        // which is what GUI.Button gives for a null or unnamed texture, so the test finds them by
        // "". A tap first closes the dialog; on the second opening, a click at the centre of the
        // first empty-text button sets Host.QuitRequested.
        Host.KeyDown(KeyCode.Escape);
        Host.Frame();
        Assert.True(Play.Drew("texQuit"));
        Play.Tap("");
        Host.Frame();
        Assert.False(Play.Drew("texQuit"));
        Host.KeyDown(KeyCode.Escape);
        Host.Frame();
        Host.Click(Host.Drawn.Find(d => d.kind == "button" && d.text == "").rect.Center());
        Host.Frame();
        Assert.True(Host.QuitRequested);

        // After OnEndGame the move stick no longer responds: its position stays at 0 and the hero
        // stays at z 0.
        Play.Script<PlayerRelativeControl>("Third Person Control").OnEndGame();
        Play.Hold("moveJoystick", 0, 0.9f);
        Host.Run(1);
        Assert.Equal(0, Play.Hero.position.z);
        Assert.Equal(0, Play.Script<Joystick>("moveJoystick").position.y);

        Play.Level();
        // Setting enemyhitsplayer.HEALTH to 0 freezes the controls in the same way and leaves the
        // hero idle.
        enemyhitsplayer.HEALTH = 0;
        Play.Hold("moveJoystick", 0, 0.9f);
        Host.Run(1);
        Assert.Equal(0, Play.Hero.position.z);
        Assert.True(Play.Playing("ArcherPlayer", "idle"));
    }
}

static class RectCenter
{
    /// <summary>
    /// Returns the middle point of a drawn rect, used to click a GUI button found in Host.Drawn.
    /// </summary>
    public static Vector2 Center(this Rect r) { return new Vector2(r.x + r.width / 2, r.y + r.height / 2); }
}
