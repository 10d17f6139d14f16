using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene that the Unity editor would hold, built in code from the game's own classes and wired as
/// the inspector would wire it. Each call empties the engine stand-in and builds a fresh scene.
/// </summary>
public static class Scene
{
    public static void Build()
    {
        // Clear also puts the platform back to LinuxPlayer, so a caller that wants Android has to
        // set it after Build, as Main does.
        Frames.Clear();
        GameObject manager = Make("GameManager");
        manager.AddComponent<AudioSource>();
        gameManager game = manager.AddComponent<gameManager>();
        game.whistle = Clip("whistle");
        game.goal = Clip("goal");
        game.miss = Clip("miss");
        game.saved = Clip("saved");
        game.loss = Clip("loss");
        game.levelUp = Clip("levelUp");
        game.gameOver = Clip("gameOver");
        game.bgms = new[] { Clip("menu music"), Clip("play music") };
        game.bgmMusic = Make("BgmMusic").AddComponent<AudioSource>();

        game.MainMenu = Make("MainMenu");
        // Made inactive, so the SelectTeam added next is not woken until the menu is shown, and
        // every child below it is hidden through activeInHierarchy.
        game.SelectTeamMenu = Make("SelectTeamMenu", null, false);
        SelectTeam select = game.SelectTeamMenu.AddComponent<SelectTeam>();
        select.textList = Resources.Load("teams", typeof(TextAsset)) as TextAsset;
        select.bigTeam = Images("bigTeam", 6, game.SelectTeamMenu, false);
        select.smallTeam = Images("smallTeam", 6, game.SelectTeamMenu, true);
        select.choose = Images("choose", 6, game.SelectTeamMenu, false);
        select.stopOnclick = Make("stopOnclick", game.SelectTeamMenu, false).AddComponent<Image>();
        select._panel = Make("_panel", game.SelectTeamMenu, false);
        game.PauseMenu = Make("PauseMenu", null, false);
        game.Chart = Make("Chart", null, false);
        // Fifteen slots, TeamGoupMatch_0 to TeamGoupMatch_14, are active themselves but stay
        // hidden while their Chart parent is inactive.
        game.TeamGoupMatch = Images("TeamGoupMatch", 15, game.Chart, true);
        game.winText = Make("winText", game.Chart, false);
        game.winner = Make("winner", null, false);
        game.loser = Make("loser", null, false);
        game.buttonBack = Make("buttonBack", game.winner, false);
        // buttonNext is active and buttonBack inactive, both under the hidden winner panel.
        game.buttonNext = Make("buttonNext", game.winner);

        game.Team_0 = Make("Team_0").AddComponent<Image>();
        game.Team_1 = Make("Team_1").AddComponent<Image>();
        game.TeamName_0 = Make("TeamName_0").AddComponent<Text>();
        game.TeamName_1 = Make("TeamName_1").AddComponent<Text>();
        game._tips = Make("_tips").AddComponent<Text>();
        game.RoundText = Make("RoundText").AddComponent<Text>();
        // Only the A side's goal markers start active. The other three sets of three markers start
        // hidden.
        game.ALifeGoal = Objects("ALifeGoal", 3, null, true);
        game.ALifeMiss = Objects("ALifeMiss", 3, null, false);
        game.BLifeGoal = Objects("BLifeGoal", 3, null, false);
        game.BLifeMiss = Objects("BLifeMiss", 3, null, false);

        Make("Shoot").AddComponent<Shoot>();
        // Hidden until its ball is wired, so that Awake finds the ball as a scene load would.
        GameObject kicker = Make("DemoShoot", null, false);
        kicker.AddComponent<DemoShoot>().ball = Make("Ball");
        kicker.SetActive(true);
        Make("GoalKeeper").AddComponent<GoalKeeperLevel>();
        Make("GKHorizontalFlyDebug").AddComponent<GKHorizontalFlyDebug>();
        SwitchCamera cameras = Make("SwitchCamera").AddComponent<SwitchCamera>();
        cameras.frontCamera = Make("FrontCamera");
        cameras.frontCamera.AddComponent<ZoomWithWheel>();
        // The back camera starts inactive, so the front one is the one shown until the toggle
        // changes it.
        cameras.backCamera = Make("BackCamera", null, false);
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject made = new GameObject(name);
        // A null parent leaves the object at the root, so its activity depends on itself alone.
        made.transform.parent = parent?.transform;
        made.SetActive(active);
        return made;
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };

    static GameObject[] Objects(string name, int count, GameObject parent, bool active)
    {
        GameObject[] made = new GameObject[count];
        // For example, Objects("choose", 6, ...) makes choose_0 to choose_5.
        for (int i = 0; i < count; i++) made[i] = Make(name + "_" + i, parent, active);
        return made;
    }

    /// <summary>
    /// ConvertAll keeps the order, so element i of the array is the Image on the object named
    /// name_i.
    /// </summary>
    static Image[] Images(string name, int count, GameObject parent, bool active) =>
        System.Array.ConvertAll(Objects(name, count, parent, active), made => made.AddComponent<Image>());
}
