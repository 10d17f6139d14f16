/*
 * Drives a team-picking screen of 24 teams in four groups of six. A group button fills six large
 * flag images from Resources and records the group. A team button works out the player's team from
 * group and slot, picks an opponent from the same group, and writes both flags and names into the
 * shared gameManager. Display names come from a comma-separated text asset, parsed in Start into a
 * dictionary keyed by id; the flag and sprite lookups use a teamName position as that id, so ids
 * in the text must match positions 0 to 23. After a pick, a coroutine sets up the round after one
 * second, and Update hides the screen after 1.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SelectTeam : MonoBehaviour
{
    /// <summary>
    /// One row of the text asset; id is the dictionary key and, for the flag and sprite lookups,
    /// must equal the team's position in teamName.
    /// </summary>
    public class TeamInfo {
        public int id;
        public string name;
        public string flagName;
    }

    /// <summary>
    /// Read only by InitDict, which Start calls; if it is unassigned, reading its text throws
    /// before dictInfo is filled.
    /// </summary>
    public TextAsset textList;


    /// <summary>
    /// Assigned in Start, so it stays null until this component's Start has run.
    /// </summary>
    public static SelectTeam share;
    public Image[] bigTeam;
    public Image[] smallTeam;
    public Image[] choose;
    /// <summary>
    /// Shown whenever a team is picked and hidden again only by Reset.
    /// </summary>
    public Image stopOnclick;
    /// <summary>
    /// Set by every team-select handler; together with timer it runs the countdown in Update.
    /// </summary>
    private bool isStart;
    private float timer = 0f;
    /// <summary>
    /// The player's index into teamName, computed as group * 6 + slot, so always 0 to 23.
    /// </summary>
    public int numTeam = 0;
    /// <summary>
    /// Group 0 to 3, set by Onclick_1 to Onclick_4. The team handlers read it, so with no group
    /// button pressed since Start or Reset, a pick falls into group 0.
    /// </summary>
    public int numTeamGroup = 0;
    public int enemyTeam = 0;
    /// <summary>
    /// Resource paths of the flag sprites, also used as the flag keys of GetNameByFlag; position i
    /// holds team i.
    /// </summary>
    public string[] teamName = new string[24];
    public int[] teamID = new int[24];

    public GameObject _panel;
    public Dictionary<int, TeamInfo> dictInfo = new Dictionary<int, TeamInfo>();


    private void Start()
    {
        share = this;
        teamName[0] = "team_0";
        teamName[1] = "team_1";
        teamName[2] = "team_2";
        teamName[3] = "team_3";
        teamName[4] = "team_4";
        teamName[5] = "team_5";
        teamName[6] = "team_6";
        teamName[7] = "team_7";
        teamName[8] = "team_8";
        teamName[9] = "team_9";
        teamName[10] = "team_10";
        teamName[11] = "team_11";
        teamName[12] = "team_12";
        teamName[13] = "team_13";
        teamName[14] = "team_14";
        teamName[15] = "team_15";
        teamName[16] = "team_16";
        teamName[17] = "team_17";
        teamName[18] = "team_18";
        teamName[19] = "team_19";
        teamName[20] = "team_20";
        teamName[21] = "team_21";
        teamName[22] = "team_22";
        teamName[23] = "team_23";

        teamID[0] = 0;
        teamID[1] = 1;
        teamID[2] = 2;
        teamID[3] = 3;
        teamID[4] = 4;
        teamID[5] = 5;
        teamID[6] = 6;
        teamID[7] = 7;
        teamID[8] = 8;
        teamID[9] = 9;
        teamID[10] = 10;
        teamID[11] = 11;
        teamID[12] = 12;
        teamID[13] = 13;
        teamID[14] = 14;
        teamID[15] = 15;
        teamID[16] = 16;
        teamID[17] = 17;
        teamID[18] = 18;
        teamID[19] = 19;
        teamID[20] = 20;
        teamID[21] = 21;
        teamID[22] = 22;
        teamID[23] = 23;

        // The keeper level starts at 1 here; WaitSecondToPlay raises it to 3 once a team is
        // picked.
        gameManager.share.randomNum = 1;
        GoalKeeperLevel.share.setLevel(gameManager.share.randomNum);
        // Runs last, so the name lookups have no data until Start has finished.
        InitDict();
    }
    private void Update()
    {
        if (isStart)
        {
            timer += Time.deltaTime;
            // The 1.5 s limit must stay above the 1.0 s wait in WaitSecondToPlay: deactivating
            // this GameObject stops its coroutines, so a shorter limit would cancel the round
            // setup.
            if (timer >= 1.5f)
            {
                timer = 0.0f;
                isStart = false;
                this.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Shows group 0, teams 0 to 5. Onclick_2 to Onclick_4 differ only in the offsets 6, 12 and 18
    /// and the group numbers 1 to 3.
    /// </summary>
    public void Onclick_1()
    {
        bigTeam[0].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;
        bigTeam[1].sprite = Resources.Load(teamName[1], typeof(Sprite)) as Sprite;
        bigTeam[2].sprite = Resources.Load(teamName[2], typeof(Sprite)) as Sprite;
        bigTeam[3].sprite = Resources.Load(teamName[3], typeof(Sprite)) as Sprite;
        bigTeam[4].sprite = Resources.Load(teamName[4], typeof(Sprite)) as Sprite;
        bigTeam[5].sprite = Resources.Load(teamName[5], typeof(Sprite)) as Sprite;
        for (int i = 0; i < 6; i++)
        {
            bigTeam[i].gameObject.SetActive(true);
        }
        numTeamGroup = 0;
        _panel.SetActive(true);
    }
    public void Onclick_2()
    {
        bigTeam[0].sprite = Resources.Load(teamName[6], typeof(Sprite)) as Sprite;
        bigTeam[1].sprite = Resources.Load(teamName[7], typeof(Sprite)) as Sprite;
        bigTeam[2].sprite = Resources.Load(teamName[8], typeof(Sprite)) as Sprite;
        bigTeam[3].sprite = Resources.Load(teamName[9], typeof(Sprite)) as Sprite;
        bigTeam[4].sprite = Resources.Load(teamName[10], typeof(Sprite)) as Sprite;
        bigTeam[5].sprite = Resources.Load(teamName[11], typeof(Sprite)) as Sprite;
        for (int i = 0; i < 6; i++)
        {
            bigTeam[i].gameObject.SetActive(true);
        }
        numTeamGroup = 1;
        _panel.SetActive(true);
    }
    public void Onclick_3()
    {
        bigTeam[0].sprite = Resources.Load(teamName[12], typeof(Sprite)) as Sprite;
        bigTeam[1].sprite = Resources.Load(teamName[13], typeof(Sprite)) as Sprite;
        bigTeam[2].sprite = Resources.Load(teamName[14], typeof(Sprite)) as Sprite;
        bigTeam[3].sprite = Resources.Load(teamName[15], typeof(Sprite)) as Sprite;
        bigTeam[4].sprite = Resources.Load(teamName[16], typeof(Sprite)) as Sprite;
        bigTeam[5].sprite = Resources.Load(teamName[17], typeof(Sprite)) as Sprite;
        for (int i = 0; i < 6; i++)
        {
            bigTeam[i].gameObject.SetActive(true);
        }
        numTeamGroup = 2;
        _panel.SetActive(true);
    }
    public void Onclick_4()
    {
        bigTeam[0].sprite = Resources.Load(teamName[18], typeof(Sprite)) as Sprite;
        bigTeam[1].sprite = Resources.Load(teamName[19], typeof(Sprite)) as Sprite;
        bigTeam[2].sprite = Resources.Load(teamName[20], typeof(Sprite)) as Sprite;
        bigTeam[3].sprite = Resources.Load(teamName[21], typeof(Sprite)) as Sprite;
        bigTeam[4].sprite = Resources.Load(teamName[22], typeof(Sprite)) as Sprite;
        bigTeam[5].sprite = Resources.Load(teamName[23], typeof(Sprite)) as Sprite;
        for (int i = 0; i < 6; i++)
        {
            bigTeam[i].gameObject.SetActive(true);
        }
        numTeamGroup = 3;
        _panel.SetActive(true);
    }







    public void OnclickTeamSelect_0()
    {
        // Started first, so its one-second wait counts from the click.
        StartCoroutine(WaitSecondToPlay());

        choose[0].sprite = Resources.Load("choose", typeof(Sprite)) as Sprite;
        choose[0].gameObject.SetActive(true);
        stopOnclick.gameObject.SetActive(true);


        isStart = true;
        // Slot 0: for group 2, numTeam = 12, the first team of the group.
        numTeam = numTeamGroup * 6;
        gameManager.share.Team_0.sprite = Resources.Load(teamName[numTeam], typeof(Sprite)) as Sprite;
        gameManager.share.TeamName_0.text = GetNameByFlag(teamName[numTeam]);

        // The opponent is the group's first team unless the player took it; then it is the second.
        // Example: group 2, slot 0 gives numTeam 12, and enemyTeam goes from 12 to 13.
        enemyTeam = numTeamGroup * 6;
        if (enemyTeam == numTeam)
        {
            enemyTeam++;
        }

        gameManager.share.Team_1.sprite = Resources.Load(teamName[enemyTeam], typeof(Sprite)) as Sprite;
        print(gameManager.share.Team_1.sprite);
        gameManager.share.TeamName_1.text = GetNameByFlag(teamName[enemyTeam]);
    }

    public void OnclickTeamSelect_1()
    {
        StartCoroutine(WaitSecondToPlay());

        choose[1].sprite = Resources.Load("choose", typeof(Sprite)) as Sprite;
        choose[1].gameObject.SetActive(true);
        stopOnclick.gameObject.SetActive(true);

        isStart = true;
        numTeam = numTeamGroup * 6 + 1;
        gameManager.share.Team_0.sprite = Resources.Load(teamName[numTeam], typeof(Sprite)) as Sprite;
        gameManager.share.TeamName_0.text = GetNameByFlag(teamName[numTeam]);

        // For slots 1 to 5 the equality never holds, so the opponent is slot 0; e.g. group 1, slot
        // 1 gives numTeam 7 and enemyTeam 6.
        enemyTeam = numTeamGroup * 6;
        if (enemyTeam == numTeam)
        {
            enemyTeam++;
        }

        gameManager.share.Team_1.sprite = Resources.Load(teamName[enemyTeam], typeof(Sprite)) as Sprite;
        gameManager.share.TeamName_1.text = GetNameByFlag(teamName[enemyTeam]);


    }

    public void OnclickTeamSelect_2()
    {

        StartCoroutine(WaitSecondToPlay());

        choose[2].sprite = Resources.Load("choose", typeof(Sprite)) as Sprite;
        choose[2].gameObject.SetActive(true);
        stopOnclick.gameObject.SetActive(true);


        isStart = true;
        numTeam = numTeamGroup * 6 + 2;
        gameManager.share.Team_0.sprite = Resources.Load(teamName[numTeam], typeof(Sprite)) as Sprite;
        gameManager.share.TeamName_0.text = GetNameByFlag(teamName[numTeam]);

        enemyTeam = numTeamGroup * 6;
        if (enemyTeam == numTeam)
        {
            enemyTeam++;
        }
        gameManager.share.Team_1.sprite = Resources.Load(teamName[enemyTeam], typeof(Sprite)) as Sprite;
        gameManager.share.TeamName_1.text = GetNameByFlag(teamName[enemyTeam]);

    }

    public void OnclickTeamSelect_3()
    {
        StartCoroutine(WaitSecondToPlay());

        choose[3].sprite = Resources.Load("choose", typeof(Sprite)) as Sprite;
        choose[3].gameObject.SetActive(true);
        stopOnclick.gameObject.SetActive(true);


        isStart = true;
        numTeam = numTeamGroup * 6 + 3;
        gameManager.share.Team_0.sprite = Resources.Load(teamName[numTeam], typeof(Sprite)) as Sprite;
        gameManager.share.TeamName_0.text = GetNameByFlag(teamName[numTeam]);

        enemyTeam = numTeamGroup * 6;
        if (enemyTeam == numTeam)
        {
            enemyTeam++;
        }

        gameManager.share.Team_1.sprite = Resources.Load(teamName[enemyTeam], typeof(Sprite)) as Sprite;
        gameManager.share.TeamName_1.text = GetNameByFlag(teamName[enemyTeam]);
    }

    public void OnclickTeamSelect_4()
    {
        StartCoroutine(WaitSecondToPlay());

        choose[4].sprite = Resources.Load("choose", typeof(Sprite)) as Sprite;
        choose[4].gameObject.SetActive(true);
        stopOnclick.gameObject.SetActive(true);


        isStart = true;
        numTeam = numTeamGroup * 6 + 4;
        gameManager.share.Team_0.sprite = Resources.Load(teamName[numTeam], typeof(Sprite)) as Sprite;
        gameManager.share.TeamName_0.text = GetNameByFlag(teamName[numTeam]);

        enemyTeam = numTeamGroup * 6;
        if (enemyTeam == numTeam)
        {
            enemyTeam++;
        }

        gameManager.share.Team_1.sprite = Resources.Load(teamName[enemyTeam], typeof(Sprite)) as Sprite;
        gameManager.share.TeamName_1.text = GetNameByFlag(teamName[enemyTeam]);
    }


    public void OnclickTeamSelect_5()
    {
        StartCoroutine(WaitSecondToPlay());

        choose[5].sprite = Resources.Load("choose", typeof(Sprite)) as Sprite;
        choose[5].gameObject.SetActive(true);
        stopOnclick.gameObject.SetActive(true);


        isStart = true;
        numTeam = numTeamGroup * 6 + 5;
        gameManager.share.Team_0.sprite = Resources.Load(teamName[numTeam], typeof(Sprite)) as Sprite;
        gameManager.share.TeamName_0.text = GetNameByFlag(teamName[numTeam]);

        enemyTeam = numTeamGroup * 6;
        if (enemyTeam == numTeam)
        {
            enemyTeam++;
        }

        gameManager.share.Team_1.sprite = Resources.Load(teamName[enemyTeam], typeof(Sprite)) as Sprite;
        gameManager.share.TeamName_1.text = GetNameByFlag(teamName[enemyTeam]);
    }



    /// <summary>
    /// Clears the selection state and hides the group and choose images. It draws new random values
    /// into gameManager and returns its zVelocity and winGameCount to their start values.
    /// </summary>
    public void Reset()
    {
        _panel.SetActive(false);
        gameManager.share.zVelocity = 24;
        gameManager.share.winGameCount = 0;
        enemyTeam = 0;
        numTeam = 0;
        numTeamGroup = 0;
        stopOnclick.gameObject.SetActive(false);
        // Integer Random.Range excludes its upper bound, so each value is an index from its own
        // three-wide band of 0 to 23; e.g. number_1 is 6, 7 or 8.
        gameManager.share.number_0 = Random.Range(0, 3);
        gameManager.share.number_01 = Random.Range(3, 6);
        gameManager.share.number_1 = Random.Range(6, 9);
        gameManager.share.number_11 = Random.Range(9, 12);
        gameManager.share.number_2 = Random.Range(12, 15);
        gameManager.share.number_21 = Random.Range(15, 18);
        gameManager.share.number_3 = Random.Range(18, 21);
        gameManager.share.number_31 = Random.Range(21, 24);
        // Gives 3, 4 or 5, applied to the keeper level on the next line.
        gameManager.share.randomNum = Random.Range(3, 6);

        GoalKeeperLevel.share.setLevel(gameManager.share.randomNum);


        // All six images get the first flag and are hidden in the loop below, so nothing shows
        // until a group button refills them.
        bigTeam[0].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;
        bigTeam[1].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;
        bigTeam[2].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;
        bigTeam[3].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;
        bigTeam[4].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;
        bigTeam[5].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;

        for (int i = 0; i < 6; i++)
        {
            bigTeam[i].gameObject.SetActive(false);
            choose[i].gameObject.SetActive(false);
        }

        // TeamGoupMatch must hold at least 15 images, or this loop throws.
        for (int i = 0; i < 15; i++)
        {
            gameManager.share.TeamGoupMatch[i].sprite = Resources.Load("spaceCircle", typeof(Sprite)) as Sprite;
        }

    }

    /// <summary>
    /// Runs one second after a team pick: shows round image 1, switches the music to the second
    /// clip, sets the shot speed range to 35 to 38 and sets the keeper level to 3.
    /// </summary>
    IEnumerator WaitSecondToPlay()
    {
        yield return new WaitForSeconds(1.0f);
        gameManager.share.ShowRoundImage(1);
        gameManager.share.bgmMusic.clip = gameManager.share.bgms[1];
        gameManager.share.bgmMusic.Play();
        Shoot.share._speedMax = 38;
        Shoot.share._speedMin = 35;
        gameManager.share.randomNum = 3;
        GoalKeeperLevel.share.setLevel(gameManager.share.randomNum);

    }


    /// <summary>
    /// 初始化字典
    /// </summary>
    public void InitDict() {
        // Each line must read "id,name,flagName". Blank lines are skipped, and Windows line endings
        // are split off with the line.
        string[] lines = textList.text.Split(new[] { "\r\n", "\n" }, System.StringSplitOptions.RemoveEmptyEntries);

        foreach (var item in lines)
        {
            // A row with fewer than three fields throws an index error, a non-numeric first field
            // makes int.Parse throw, and fields after the third are ignored.
            string[] itemData = item.Split(',');

            TeamInfo info = new TeamInfo();
            info.id = int.Parse(itemData[0]);
            info.name = itemData[1];
            info.flagName = itemData[2];

            // Dictionary.Add throws on a repeated id, so each id may appear only once in the text.
            dictInfo.Add(info.id, info);       
        }
    }

    /// <summary>
    /// 返回旗帜名称
    /// </summary>
    /// <param name="id">球队ID</param>
    /// <returns></returns>
    public string SetFlagById(int id) {
        TeamInfo info;
        // When the id is missing, TryGetValue sets info to null and the next line throws.
        dictInfo.TryGetValue(id, out info);

        return info.flagName;
    }

    /// <summary>
    /// 返回球队名称
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public string SetNameById(int id) {
        TeamInfo info;
        // Same lookup as SetFlagById; an unknown id leaves info null and the return line throws.
        dictInfo.TryGetValue(id, out info);

        return info.name;
    }

    /// <summary>
    /// 根据旗帜名称返回球队名称
    /// </summary>
    /// <param name="Flag">旗帜名称</param>
    /// <returns></returns>
    public string GetNameByFlag(string Flag) {
        
        TeamInfo info;
        int index = 0;
        // Linear search for the flag's position. If no entry matches, index stays 0 and the name
        // of id 0 is returned, not an error.
        for (int i = 0; i < teamName.Length; i++)
        {
            if (teamName[i] == Flag)
            {
                index = i;
                break;
            }
        }

        // Uses the array position as the dictionary id. Example: "team_5" gives index 5 and
        // returns the name stored under id 5.
        dictInfo.TryGetValue(index, out info);
        return info.name;
    }

    /// <summary>
    /// 返回球队名称
    /// </summary>
    /// <param name="spriteName">格式为teamname(sprite)</param>
    /// <returns></returns>
    public string GetNameBySprite(string spriteName) {

        print(spriteName);

        TeamInfo info;
        int index = 0;
        for (int i = 0; i < teamName.Length; i++)
        {
            // The argument must be the flag name followed by " (UnityEngine.Sprite)", the form a
            // sprite prints as; a bare flag name never matches and falls back to id 0.
            if (teamName[i]+" (UnityEngine.Sprite)" == spriteName)
            {
                index = i;
                break;
            }
        }

        dictInfo.TryGetValue(index, out info);
        return info.name;
    }
}
