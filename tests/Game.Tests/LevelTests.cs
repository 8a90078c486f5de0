/*
 * Covers level behaviour outside the fights: the enemy blade wounding the hero through to game
 * over, and the health box. It also covers the follow camera's offset, view switch and zoom, the
 * pause panel with its ad requests, and props that turn at a fixed rate. Health is read from the
 * static enemyhitsplayer.HEALTH and from HealthBar, the width of the last drawn clockFG texture.
 * Static camera switches are reset in a finally block so they cannot leak into later tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The level's other jobs: enemyhitsplayer, PlayerHealthBox, CustomCamera1, gameUI1's pause, the props.</summary>
public class LevelTests
{
    /// <summary>
    /// Last is used because the bar is drawn every frame. It throws if clockFG was never drawn.
    /// </summary>
    static float HealthBar() { return Host.Drawn.Last(d => d.text == "clockFG").rect.width; }

    [Fact]
    public void EnemyBladeHurtsTheHeroUntilGameOver()
    {
        // Game over is played twice, restarting through gameoverreplaybtn. The second round checks
        // that a replayed level again takes one hit down to 490.
        for (int round = 0; round < 2; round++)
        {
            Play.Level();
            GameObject blade = Play.Find("enemy1").transform.Find("blade").gameObject, player = Play.Find("Player");
            float bar = HealthBar();
            Host.Contact(blade, player);
            Assert.True(Play.Playing("ArcherPlayer", "hitanim"), "round " + round);
            Assert.NotNull(Play.Find("heroblood(Clone)"));
            Assert.Equal(1, Play.Count("Player sound hitsound"));
            // One blade hit leaves 490 health and narrows the bar drawn on the next frame.
            Assert.Equal(490, enemyhitsplayer.HEALTH);
            Host.Frame();
            Assert.True(HealthBar() < bar);

            // At 10 health the next hit kills. die2 plays and the sword collider is switched off
            // at once, but the die sound waits about a second and Player is destroyed about three
            // seconds in.
            enemyhitsplayer.HEALTH = 10;
            Host.Contact(blade, player);
            Host.Frame();
            Assert.True(Play.Playing("ArcherPlayer", "die2"));
            Assert.False(Play.Find("shortSword").collider.enabled);
            Assert.Equal(0, Play.Count("Player sound diesound"));
            Host.Run(1);
            Assert.Equal(1, Play.Count("Player sound diesound"));
            Assert.NotNull(Play.Find("pausebtn"));
            Assert.InRange(Play.Until(() => Play.Find("Player") == null, 4), 2.9f, 3.1f);
            // Game over mutes the AudioListener, replaces the pause button with the game-over menu
            // and logs an interstitial ad request.
            Assert.Equal(0, AudioListener.volume);
            Assert.NotNull(Play.Find("gameover"));
            Assert.NotNull(Play.Find("gameovermenubtn"));
            Assert.Null(Play.Find("pausebtn"));
            Assert.Contains("ads: ShowChartboostInterstitial", Host.Log);
            Assert.True(Scenes.Press("gameoverreplaybtn"));
            Host.Frame();
        }
    }

    [Fact]
    public void HealthBoxRefillsTheHeroOnce()
    {
        Play.Level();
        enemyhitsplayer.HEALTH = 100;
        GameObject box = Play.Find("HealthBox");
        // Only the Player can take the box. An enemy touching it changes nothing, while the
        // Player's touch hides the box and sets health to 499.
        Host.Contact(box, Play.Find("enemy1"));
        Assert.True(box.activeSelf);
        Assert.Equal(100, enemyhitsplayer.HEALTH);
        Host.Contact(box, Play.Find("Player"));
        Assert.False(box.activeSelf);
        Assert.Equal(499, enemyhitsplayer.HEALTH);
    }

    [Fact]
    public void CameraFollowsFromBehindAndSwitchesViewAndZoom()
    {
        Play.Level();
        Transform cam = Camera.main.transform, target = Play.Find("Player").transform;
        Host.Run(3);
        // After 3 seconds the camera sits 10 behind and 5 above the target and looks straight at
        // it.
        Vector3 offset = cam.position - target.position;
        Assert.InRange(offset.z, -10.01f, -9.99f);
        Assert.InRange(offset.y, 4.9f, 5.01f);
        Assert.True(Vector3.Distance(cam.forward, (target.position - cam.position).normalized) < 1e-3f);

        Play.Hero.eulerAngles = new Vector3(0, 90, 0);
        Host.Run(0.5f);
        // Half a second after a 90-degree turn the camera's yaw lies between 5 and 60, so it
        // follows gradually rather than snapping.
        Assert.InRange(cam.eulerAngles.y, 5, 60);
        try
        {
            float fov = Camera.main.fieldOfView;
            CustomCamera1.SecondaryView = true;
            CustomCamera1.ZoomIn = true;
            Host.Run(1);
            Assert.True(Camera.main.fieldOfView < fov - 2);
            Transform pivot = Play.Find("GO").transform;
            Assert.InRange(pivot.eulerAngles.y, 209, 212);
            // Twenty seconds let the secondary view settle onto GO's yaw, which is expected near
            // 210.
            Host.Run(20);
            Assert.InRange(cam.eulerAngles.y, pivot.eulerAngles.y - 1, pivot.eulerAngles.y + 1);
        }
        finally
        {
            CustomCamera1.SecondaryView = false;
            CustomCamera1.ZoomIn = false;
        }

        // Turning left past yaw 0, the camera takes the short way round and stays behind.
        Play.Level();
        Play.Hold("rotateJoystick", -0.8f, 0);
        Host.Run(1);
        Assert.InRange(Camera.main.transform.eulerAngles.y, 300, 360);
    }

    [Fact]
    public void PauseShowsThePanelAndAdsAndResumeHidesIt()
    {
        Play.Level();
        Assert.Null(Play.Find("pausedgame"));
        // Pausing shows the panel and its three buttons and logs an interstitial and a banner
        // request. Resume must also put Time.timeScale back to 1.
        Assert.True(Scenes.Press("pausebtn"));
        foreach (string shown in new[] { "pausedgame", "resumebtn", "menubtn", "restartbtn" }) Assert.NotNull(Play.Find(shown));
        Assert.Contains("ads: ShowHeyzapInterstitial", Host.Log);
        Assert.Contains("ads: ShowBanner", Host.Log);
        Assert.True(Scenes.Press("resumebtn"));
        Assert.Equal(1, Time.timeScale);
        foreach (string hidden in new[] { "pausedgame", "resumebtn", "menubtn", "restartbtn" }) Assert.Null(Play.Find(hidden));
    }

    [Fact]
    public void PropsTurnTwelveDegreesASecond()
    {
        Play.Level();
        Transform witch = Play.Find("NightWitch").transform, windmill = Play.Find("windmill").transform;
        float witchYaw = witch.eulerAngles.y, windmillYaw = windmill.eulerAngles.y;
        // At 12 degrees a second, 2.5 seconds give the 30 degrees asserted for both props.
        Host.Run(2.5f);
        Assert.Equal(30, witch.eulerAngles.y - witchYaw, 2);
        Assert.Equal(30, windmill.eulerAngles.y - windmillYaw, 2);
    }
}
