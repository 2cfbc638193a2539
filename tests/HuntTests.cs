/*
 * Plays the hunt scene through its start screens and checks the freeze before the hunt, pausing,
 * player movement, achievement logging and the touch-pad layout. Each check either loads the scene
 * itself or starts the hunt in Free Mode, then steps frames and reads the drawn GUI, the logs and
 * component state.
 */
using UnityEngine;
using Xunit;

public class HuntTests : Play
{
    [Fact]
    public void TheHuntStartsFrozenAndHandsControlToThePlayerASecondAfterHunt()
    {
        // The scene opens with time stopped and the player's controls disabled until the hunt
        // begins.
        Load("Mobile Demo Scene");
        Assert.Equal(0, Time.timeScale);
        Assert.False(Get<FPSInputController>("Player").enabled);
        Assert.False(Get<GUITexture>("Shoot").enabled);
        Player.Press("gohuntStyle");
        Player.Press("Time Trial");
        Host.Frame();
        Assert.True(Get<TimeTrial>("TimeTrial").enabled);
        Assert.True(Drawn("timetrialtextstyle"));
        Player.Press("huntStyle");
        Assert.Contains(Host.Gui, c => c.Style.name.StartsWith("loadingstyle"));
        // This is just over the one second after which control passes to the player and time runs
        // at 1.
        Host.Run(1.1f);
        Assert.False(Drawn("loadingStyle"));
        Assert.Equal(1, Time.timeScale);
        Assert.True(Get<FPSInputController>("Player").enabled && Get<JoyStick>("toucharearyt").enabled && Get<RadarSystem>("Player").enabled);
        Assert.True(Drawn("Score : 0") && Drawn("Kills : 0"));
    }

    [Fact]
    public void PauseFreezesAndHidesTheLabelsResumeRestoresThemAndQuitLoadsDemo()
    {
        StartHunt();
        Player.Press("pauseStyle");
        Host.Frame();
        Assert.Equal(0, Time.timeScale);
        Assert.False(Drawn("Score : 0"));
        Player.Press("Resume");
        Host.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.True(Drawn("Score : 0"));
        Player.Press("pauseStyle");
        Player.Press("Quit");
        Assert.Equal("Demo", Application.loadedLevelName);
    }

    [Fact]
    public void TheAxesMoveThePlayerAtSpeedAndShiftDoublesIt()
    {
        StartHunt();
        var player = GameObject.Find("Player").transform;
        Host.Axes["Vertical"] = 1;
        // At 10 units a second forward, one second ends near z 10; holding shift doubles the
        // sideways speed, reaching x 20.
        Host.Run(1);
        Assert.Equal(10, player.position.z, 1);
        Host.Axes["Vertical"] = 0;
        Host.Axes["Horizontal"] = 1;
        Host.Keys.Add(KeyCode.LeftShift);
        Host.Run(1);
        Assert.Equal(20, player.position.x, 1);
    }

    [Fact]
    public void EachMilestoneLogsItsLineWhileItsCountStandsThere()
    {
        Load("Mobile Demo Scene");
        var achievements = Get<AchievementManager>("Achievements");
        AchievementManager.count = 5;
        achievements.headCount = 10;
        achievements.BlackHorn = 10;
        // Each milestone line is expected once per frame while its count holds, so the totals
        // depend on the frames run at 5 and then at 6.
        Host.Run(0.05f);
        AchievementManager.count = 6;
        Host.Frame();
        Assert.Equal(3, Logged("10RedDevil"));
        Assert.Equal(4, Logged("10Head"));
        Assert.Equal(4, Logged("!0RedDevil"));
    }

    [Fact]
    public void TouchPadsSplitTheScreenInHalvesAndFollowItsSize()
    {
        Load("Mobile Demo Scene");
        Assert.Equal(new Rect(0, 0, 400, 600), Get<GUITexture>("LeftPad").pixelInset);
        Assert.Equal(new Rect(400, 0, 400, 600), Get<GUITexture>("RightPad").pixelInset);
        // Each pad takes half the width: 400 of 800, then 512 of 1024 once a frame has run at the
        // new size.
        Screen.SetResolution(1024, 768, false);
        Host.Frame();
        Assert.Equal(new Rect(0, 0, 512, 768), Get<GUITexture>("LeftPad").pixelInset);
        Assert.Equal(new Rect(512, 0, 512, 768), Get<GUITexture>("RightPad").pixelInset);
    }
}
