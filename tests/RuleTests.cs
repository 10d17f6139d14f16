/*
 * Checks game rules by sending command strings through SceneTest's Run, Pick and Win, then
 * asserting on the shared gameManager and SelectTeam instances of a freshly built scene.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests : SceneTest
{
    [Fact]
    public void EachWinSetsTheKeepersLevelAndTheNextOpponentSkipsThePlayer()
    {
        Pick(2, 2);
        // After win n the keeper level must lie between lowest[n] and highest[n] inclusive, e.g.
        // between 4 and 7 after the first win.
        int[] lowest = { 4, 5, 6, 6, 10, 13, 15 };
        int[] highest = { 7, 7, 7, 8, 10, 13, 15 };
        // Only the first four wins check the next opponent; the last three check the level alone.
        int[] opponents = { 7, 9, 10, 11 };
        for (int win = 0; win < lowest.Length; win++)
        {
            Win();
            Assert.InRange(GoalKeeperLevel.share.level, lowest[win], highest[win]);
            if (win < opponents.Length) Assert.Equal(opponents[win], Select.enemyTeam);
        }
    }

    [Fact]
    public void TheFirstTeamOfAGroupMeetsTheSecond()
    {
        Run("gameManager.Onclick_Play", "SelectTeam.Onclick_2", "SelectTeam.OnclickTeamSelect_0");
        Assert.Equal("team_7", Game.Team_1.sprite.name);
    }

    [Fact]
    public void BeforeTheThirdBallOnlyAGoalDecidesAndFromItNoGoalIsALoss()
    {
        Run("gameManager.ballCount 2");
        Assert.False(Game.A_win || Game.B_win);
        Run("gameManager.A_ballGoalCount 1");
        Assert.True(Game.A_win);
        // The goal count and A_win are cleared before the third ball, so B_win comes from the ball
        // count alone.
        Run("gameManager.A_ballGoalCount 0", "gameManager.A_win false", "gameManager.ballCount 3");
        Assert.True(Game.B_win);
        Assert.False(Game.A_win);
        // B_win is cleared so that the goal can turn the result into A_win.
        Run("gameManager.A_ballGoalCount 1", "gameManager.B_win false");
        Assert.True(Game.A_win);
        Assert.False(Game.B_win);
    }

    [Fact]
    public void AnUnknownFlagGivesTeamZerosName()
    {
        Run("gameManager.Onclick_Play");
        Assert.Equal("France", Select.GetNameByFlag("team_99"));
    }

    [Fact]
    public void SavedKeepsTheLastColour()
    {
        Run("gameManager.ShowImage 3", "gameManager.ShowImage 2");
        Assert.Equal("Saved", Game._tips.text);
        Assert.Equal(Color.green, Game._tips.color);
    }

    [Fact]
    public void AGroupOnePlayerMeetsSlotOneInTheQuarterFinal()
    {
        Pick(2, 3);
        for (int i = 0; i < 5; i++) Win();
        Assert.Equal("team_" + Game.number_01, Game.Team_1.sprite.name);
        // The shown name must match the lookup for the same flag that the sprite carries.
        Assert.Equal(Select.GetNameByFlag("team_" + Game.number_01), Game.TeamName_1.text);
    }
}
