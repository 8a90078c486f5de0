using UnityEngine;
using Xunit;

/// <summary>The menu scene: menu, the share and ad stand-ins, menyplayeranim.</summary>
public class MenuTests
{
    [Fact]
    public void HelpBackAndQuitScreens()
    {
        Play.Menu();
        Assert.Contains("ads: ShowBanner", Host.Log);
        Assert.Contains("ads: ShowLeadboltInterstial", Host.Log);
        Assert.True(Scenes.Press("helpbtn"));
        Assert.NotNull(Play.Find("help"));
        Assert.NotNull(Play.Find("backbutton"));
        Assert.Null(Play.Find("MenuButtons"));
        Assert.True(Scenes.Press("backbutton"));
        Assert.Null(Play.Find("help"));
        Assert.NotNull(Play.Find("MenuButtons"));
        Assert.True(Scenes.Press("quitbtn"));
        Assert.NotNull(Play.Find("quitdialogue"));
        Assert.Null(Play.Find("MenuButtons"));
        // Pressing "no" must not quit; Escape and then one frame must still leave the quit
        // dialogue shown with no quit requested.
        Assert.True(Scenes.Press("nobtn"));
        Host.KeyDown(KeyCode.Escape);
        Host.Frame();
        Assert.NotNull(Play.Find("quitdialogue"));
        Assert.False(Host.QuitRequested);
        Assert.True(Scenes.Press("yesbtn"));
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void SoundOffAndOnSwapButtonsSaveTheChoiceAndReachTheLevel()
    {
        Play.Menu();
        Assert.True(Scenes.Press("playbtn"));
        Host.Frame();
        Assert.Equal(1, Host.LoadedLevel);
        Assert.Equal(1, AudioListener.volume);

        Play.Menu();
        AudioSource music = Play.Find("Menu").GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        Assert.True(Scenes.Press("soundonbtn"));
        Assert.Null(Play.Find("soundonbtn"));
        Assert.NotNull(Play.Find("soundoffbtn"));
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        Assert.False(music.isPlaying);
        // The listener volume follows the new choice only after a frame has played, so each volume
        // check comes after Host.Frame.
        Host.Frame();
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Scenes.Press("soundoffbtn"));
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.True(music.isPlaying);
        Host.Frame();
        Assert.Equal(1, AudioListener.volume);
        Assert.NotNull(Play.Find("soundonbtn"));

        // The sound-off choice must outlive two scene loads: the level opens at volume 0, and back
        // in the menu the off button is still shown.
        Assert.True(Scenes.Press("soundonbtn"));
        Assert.True(Scenes.Press("playbtn"));
        Host.Frame();
        Assert.Equal(1, Host.LoadedLevel);
        Assert.Equal(0, AudioListener.volume);
        Application.LoadLevel(0);
        Host.Frame();
        Assert.Null(Play.Find("soundonbtn"));
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Scenes.Press("soundoffbtn"));
        Host.Frame();
        Assert.Equal(1, AudioListener.volume);
        Assert.NotNull(Play.Find("soundonbtn"));
    }

    [Fact]
    public void ShareHandsTitleAndUrlToTheShareSheet()
    {
        Play.Menu();
        Assert.True(Scenes.Press("sharebtn"));
        Assert.Contains("share: Title: http://www.google.com.pk", Host.Log);
    }

    [Fact]
    public void MenuHeroPlaysItsTimedSequenceThenHoldsTheStance()
    {
        Play.Menu();
        // These times are absolute Time.time values, not gaps; the last two entries check that the
        // hero still holds the stance at 31 and at 40 seconds.
        float[] at = { 2, 5, 9, 13, 18, 22, 25, 28, 31, 40 };
        string[] clip = { "strike1", "strike2", "strike3", "stance", "sowrdcrouch", "stance", "strike2", "strike3", "stance", "stance" };
        for (int i = 0; i < at.Length; i++)
        {
            // Runs only the time left until the next mark; for example, from 2 s to the mark at 5
            // it runs 3 s.
            Host.Run(at[i] - Time.time);
            Assert.True(Play.Playing("MenuHero", clip[i]), clip[i] + " at " + at[i]);
        }
    }
}
