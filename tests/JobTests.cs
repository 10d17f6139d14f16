/*
 * Checks each game job by driving the scene with command strings in the same syntax as Program's,
 * then asserting on fields, object activity and the printed output. Timed steps rely on waits made
 * of 1/30 s frames with time scale 1. For example, "wait 0.9" runs 27 frames.
 */
using UnityEngine;
using Xunit;

/// <summary>One test for each job in shared/NOTES.md, in its order.</summary>
public class JobTests : SceneTest
{
    [Fact]
    public void StartDrawsAPickFromEachBlockTellsTheActivityAndShowsTheMenu()
    {
        Start(true);
        int[] picks = { Game.number_0, Game.number_01, Game.number_1, Game.number_11, Game.number_2, Game.number_21, Game.number_3, Game.number_31 };
        // Pick i must come from its own block of three. For example, number_21 (i = 5) has to lie
        // in 15 to 17.
        for (int i = 0; i < picks.Length; i++) Assert.InRange(picks[i], 3 * i, 3 * i + 2);
        Assert.Contains("activity: starteuro 0", Output);
        Assert.True(DemoShoot.share.IsWallKick);
        Assert.False(Game._tips.enabled);
        Assert.True(Game.MainMenu.activeSelf);
    }

    [Fact]
    public void PlayOpensTheSelectionScreenAndSetsTimeRunning()
    {
        // Time is stopped first, so the check at the end shows that Onclick_Play itself sets the
        // scale back to 1.
        Time.timeScale = 0;
        Run("gameManager.Onclick_Play");
        Assert.False(Game.MainMenu.activeSelf);
        Assert.True(Game.SelectTeamMenu.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void AGroupButtonShowsItsSixFlagsWithThePanel()
    {
        Run("gameManager.Onclick_Play", "SelectTeam.Onclick_3");
        for (int i = 0; i < 6; i++)
        {
            Assert.True(Select.bigTeam[i].gameObject.activeInHierarchy);
            // Group button 3 shows six consecutive flags, team_12 to team_17.
            Assert.Equal("team_" + (12 + i), Select.bigTeam[i].sprite.name);
        }
        Assert.True(Select._panel.activeInHierarchy);
    }

    [Fact]
    public void ATeamButtonSetsBothSidesThenStartsRoundOneAndHidesTheScreen()
    {
        Run("gameManager.Onclick_Play", "SelectTeam.Onclick_2", "SelectTeam.OnclickTeamSelect_3");
        Assert.Equal("team_9", Game.Team_0.sprite.name);
        Assert.Equal("Switzerland", Game.TeamName_0.text);
        Assert.Equal("team_6", Game.Team_1.sprite.name);
        Assert.Equal("Belgium", Game.TeamName_1.text);
        // After 0.9 s (27 frames) the banner text is still empty. After 0.2 s more (1.1 s in all)
        // it reads "Round 1", so the round starts between the two.
        Run("wait 0.9");
        Assert.Equal("", Game.RoundText.text);
        Run("wait 0.2");
        Assert.Equal("Round 1", Game.RoundText.text);
        Assert.Same(Game.bgms[1], Game.bgmMusic.clip);
        Assert.True(Game.bgmMusic.isPlaying);
        Assert.Equal(35, Shoot.share._speedMin);
        Assert.Equal(38, Shoot.share._speedMax);
        Assert.Equal(3, GoalKeeperLevel.share.level);
        Assert.True(Game.SelectTeamMenu.activeSelf);
        // The selection screen is still shown at 1.1 s and hidden by 1.6 s.
        Run("wait 0.5");
        Assert.False(Game.SelectTeamMenu.activeSelf);
    }

    [Fact]
    public void TeamNamesComeFromTheShippedList()
    {
        Run("gameManager.Onclick_Play");
        Assert.Equal("Switzerland", Select.GetNameByFlag("team_9"));
        // The stub's ToString gives "team_9 (UnityEngine.Sprite)", so GetNameBySprite has to find
        // the flag inside that longer string.
        Assert.Equal("Switzerland", Select.GetNameBySprite(Resources.Load("team_9", typeof(Sprite)).ToString()));
        Assert.Equal("Northern Ireland", Select.SetNameById(23));
        Assert.Equal("team_23", Select.SetFlagById(23));

        // The old entries are cleared so they cannot answer for the new text. That text has CRLF
        // endings and a blank line, so the check passes only if parsing skips the empty line and
        // leaves no carriage return on "team_1".
        Select.dictInfo.Clear();
        Select.textList = new TextAsset("0,France,team_0\r\n\r\n1,Germany,team_1\r\n");
        Select.InitDict();
        Assert.Equal("Germany", Select.GetNameByFlag("team_1"));
    }

    [Fact]
    public void TheWatchdogGivesTheWinAfterFiveSeconds()
    {
        Pick(2, 3);
        // 4.8 s is 144 frames and gives no win yet. The 9 frames after it reach 5.1 s, by which
        // time the watchdog must have counted the win and cleared its flag.
        Run("gameManager.BugForShootChecking true", "wait 4.8");
        Assert.Equal(0, Game.winGameCount);
        Run("wait 0.3");
        Assert.Equal(1, Game.winGameCount);
        Assert.False(Game.BugForShootChecking);
        Assert.False(Game.A_win);
    }

    [Fact]
    public void AWinMovesToTheNextOpponentAndResetsTheMatchAndALossStartsOver()
    {
        Pick(2, 3);
        DemoShoot.share.ball.transform.position = new Vector3(1, 2, 3);
        // The goalkeeper, camera, ball and marker are each set away from their starting state, so
        // the win's match reset can be seen on every one of them.
        Run("GKHorizontalFlyDebug.OnToggle_BeGoalKeeper true", "SwitchCamera.onValueChange_FrontCamera false", "gameManager.ShowLife true 0 false");
        Run("gameManager.ballCount 2", "Shoot._distanceMaxX 5");
        Win();
        Assert.Equal(1, Game.winGameCount);
        Assert.Equal("team_7", Game.Team_1.sprite.name);
        Assert.Equal("Netherlands", Game.TeamName_1.text);
        Assert.Equal(0, Game.ballCount + Game.A_ballGoalCount);
        Assert.False(GKHorizontalFlyDebug.share.isGoalKeeper);
        Assert.True(SwitchCamera.share.frontCamera.activeSelf);
        Assert.False(SwitchCamera.share.backCamera.activeSelf);
        Assert.Equal(0, DemoShoot.share.ball.transform.position.x);
        Assert.Equal(18, Shoot.share._distanceMaxX);
        Assert.True(Game.ALifeGoal[0].activeSelf);
        // Setting three balls and calling Reset stands for a loss, and the run of wins goes back
        // to 0.
        Run("gameManager.ballCount 3", "gameManager.Reset");
        Assert.Equal(0, Game.winGameCount);
    }

    [Fact]
    public void KnockoutWinsFillTheChartAndTheLastShowsTheTitle()
    {
        Pick(1, 1);
        Win();
        Run("gameManager.Onclick_Next");
        Assert.Equal("Round 2", Game.RoundText.text);
        // One group win plus these four make five wins, after which the chart opens with team_1 in
        // slot 1.
        for (int i = 0; i < 4; i++) Win();
        Assert.True(Game.Chart.activeSelf);
        Assert.Equal("team_1", Game.TeamGoupMatch[1].sprite.name);
        Run("gameManager.Onclick_ChartHide");
        Assert.False(Game.Chart.activeSelf);
        Assert.Equal("Quarter-Final", Game.RoundText.text);
        // The knockout wins put team_1 in slot 9, then slot 12, and finally slot 14, where the
        // title screen shows.
        Win();
        Assert.Equal("team_1", Game.TeamGoupMatch[9].sprite.name);
        Win();
        Assert.Equal("team_1", Game.TeamGoupMatch[12].sprite.name);
        Win();
        Assert.True(Game.winText.activeSelf);
        Assert.True(Game.buttonBack.activeSelf);
        Assert.False(Game.buttonNext.activeSelf);
        Assert.Equal("team_1", Game.TeamGoupMatch[14].sprite.name);
        // Slot 6 holds the pick from block 6, so its flag index lies in 18 to 20.
        Assert.Equal("team_" + Game.number_3, Game.TeamGoupMatch[6].sprite.name);
        Run("gameManager.Onclick_Back");
        Assert.True(Game.MainMenu.activeSelf);
        Assert.False(Game.Chart.activeSelf);
        Assert.True(Game.buttonNext.activeSelf);
        Assert.Equal(0, Game.winGameCount);
    }

    [Fact]
    public void MarkersHideAnAMissAndShowEachBShot()
    {
        // After these four calls, the A side's marker 1 is hidden after its miss, while the B
        // side's goal marker 0 and miss marker 2 are shown, each for its own shot.
        Run("gameManager.ShowLife true 0 true", "gameManager.ShowLife true 1 false", "gameManager.ShowLife false 0 true", "gameManager.ShowLife false 2 false");
        Assert.True(Game.ALifeGoal[0].activeSelf);
        Assert.False(Game.ALifeGoal[1].activeSelf);
        Assert.True(Game.BLifeGoal[0].activeSelf);
        Assert.False(Game.BLifeMiss[0].activeSelf);
        Assert.True(Game.BLifeMiss[2].activeSelf);
    }

    [Fact]
    public void ShotTextGrowsInAndHidesAfterOneAndAHalfSeconds()
    {
        Run("gameManager.ShowImage 0");
        Assert.Equal("Goal!!!", Game._tips.text);
        Assert.Equal(Color.yellow, Game._tips.color);
        Assert.True(Game._tips.enabled);
        // One frame after the call the text has just begun to grow. It reaches full scale 1 by 1 s
        // and is hidden at 1.5 s.
        Assert.InRange(Game._tips.rectTransform.localScale.x, 0.01f, 0.1f);
        Run("wait 1");
        Assert.Equal(1, Game._tips.rectTransform.localScale.x);
        Assert.True(Game._tips.enabled);
        Run("wait 0.5");
        Assert.False(Game._tips.enabled);
    }

    [Fact]
    public void TheBannerSlidesInWhistlesAllowsShootingAndSlidesOut()
    {
        Run("gameManager.ShowRoundImage 6");
        Assert.Equal("Quarter-Final", Game.RoundText.text);
        // With the stub's 1280-wide screen, the banner starts off-screen at -300. It stops at the
        // centre, 640, by 1.55 s and leaves to 1920, one and a half widths, 1.2 s later.
        Assert.Equal(-300, Game.RoundText.rectTransform.position.x);
        Assert.False(Shoot.share._isShooting);
        Run("wait 1.55");
        Assert.Equal(640, Game.RoundText.rectTransform.position.x);
        Assert.True(Shoot.share._isShooting);
        Assert.Contains("sound: whistle", Output);
        Run("wait 1.2");
        Assert.Equal(1920, Game.RoundText.rectTransform.position.x);
    }

    [Fact]
    public void PauseStopsTimeContinueResumesAndReturnGoesToTheMenu()
    {
        Pick(2, 3);
        Run("gameManager.Onclick_Pause");
        // Pausing sets the time scale to 0, so timed waits and tweens stand still until
        // Onclick_Continue sets it back to 1.
        Assert.Equal(0, Time.timeScale);
        Assert.True(Game.PauseMenu.activeSelf);
        Assert.False(Game.bgmMusic.isPlaying);
        Run("gameManager.Onclick_Continue");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Game.PauseMenu.activeSelf);
        Assert.Same(Game.bgms[1], Game.bgmMusic.clip);
        Assert.True(Game.bgmMusic.isPlaying);
        Run("gameManager.Onclick_Return");
        Assert.True(Game.MainMenu.activeSelf);
        Assert.Same(Game.bgms[0], Game.bgmMusic.clip);
    }

    [Fact]
    public void TheActivityGetsEachCallOnAndroidOnly()
    {
        string[] calls = { "gameManager.Onclick_Exit", "gameManager.Onclick_More", "gameManager.OverToJava", "gameManager.Onclick_Pause" };
        // On the desktop none of these calls reaches the activity. After Start(true) each one
        // writes its method and number.
        Run(calls);
        Assert.DoesNotContain("activity:", Output);
        Start(true);
        Run(calls);
        foreach (string call in new[] { "exiteuro 2", "moreeuro 3", "overeuro 1", "pauseeuro 4" }) Assert.Contains("activity: " + call, Output);
    }

    [Fact]
    public void TheWheelZoomsTheCameraWithinItsBounds()
    {
        Transform camera = SwitchCamera.share.frontCamera.transform;
        // With Zoom at 10, a wheel value of 1 brings the camera height to 9.8, compared to three
        // decimal places.
        Run("ZALNEVEX_Main.Zoom 10", "scroll 1");
        Assert.Equal(9.8f, camera.position.y, 3);
        // Extreme wheel values are clamped to ZoomMin (5) going in and zoomMax (15) going out.
        Run("scroll 1000");
        Assert.Equal(ZALNEVEX_Main.ZoomMin, camera.position.y);
        Run("scroll -1000");
        Assert.Equal(ZALNEVEX_Main.zoomMax, camera.position.y);
    }

    [Fact]
    public void SelectionResetHidesThePickAndDrawsNewPicks()
    {
        Pick(2, 3);
        Run("SelectTeam.Reset");
        Assert.False(Select._panel.activeSelf);
        Assert.False(Select.stopOnclick.gameObject.activeSelf);
        Assert.False(Select.choose[3].gameObject.activeSelf);
        Assert.False(Select.bigTeam[0].gameObject.activeSelf);
        Assert.Equal(0, Select.numTeam + Select.enemyTeam + Game.winGameCount);
        // Reset draws a new keeper level in 3 to 5, and it draws pick number_31 again from its
        // block, 21 to 23.
        Assert.InRange(GoalKeeperLevel.share.level, 3, 5);
        Assert.All(Game.TeamGoupMatch, slot => Assert.Equal("spaceCircle", slot.sprite.name));
        Assert.InRange(Game.number_31, 21, 23);
    }
}
