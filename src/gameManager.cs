/*
 * Runs a penalty-shootout tournament against a series of opponents. Every frame, Update turns the
 * goal and ball counters into A_win or B_win, and Reset then acts on that result. A win bumps
 * winGameCount, picks the next opponent and goalkeeper level and, from the fifth win on, fills the
 * knockout chart through RacingChart, while a loss clears the streak; either way all match state
 * is zeroed. Button handlers switch menus, music and Time.timeScale, and ShowRoundImage slides in
 * a round banner whose tween re-enables shooting. On Android, start, match end, exit, more and
 * pause are reported to the current activity.
 */
using UnityEngine;
using UnityEngine.UI;

public class gameManager : MonoBehaviour {

    /// <summary>
    /// Assigned in Start, so it stays null until this component's Start has run.
    /// </summary>
    public static gameManager share;
    public static int maxBallCount = 10;

    // Use this for initialization
    void Start () {
        share = this;
        // Draws one team index from each block of three, so the eight bracket picks never collide:
        // number_0 comes from 0–2, number_01 from 3–5, and so on up to number_31 from 21–23, since
        // the int overload of Random.Range excludes its upper bound. teamName therefore needs at
        // least 24 entries.
        number_0 = Random.Range(0, 3);
        number_01 = Random.Range(3, 6);
        number_1 = Random.Range(6, 9);
        number_11 = Random.Range(9, 12);
        number_2 = Random.Range(12, 15);
        number_21 = Random.Range(15, 18);
        number_3 = Random.Range(18, 21);
        number_31 = Random.Range(21, 24);
        _audioSource = GetComponent<AudioSource>();
        StartToJava();
        // Reset sets this flag again, so every match begins with it true.
        DemoShoot.share.IsWallKick = true;
        // Stays hidden until ShowImage displays a shot result.
        _tips.enabled = false;
	}

	// Update is called once per frame
	void Update () {
        // Recomputed every frame and never cleared here: one goal by A sets A_win, and reaching
        // three balls without one sets B_win. For example, ballCount 3 with A_ballGoalCount 0
        // gives B_win, and ballCount 2 with A_ballGoalCount 1 gives A_win. Both flags stay set
        // until Reset clears them.
        if (ballCount < 3)
        {
            if (A_ballGoalCount >= 1)
            {
                A_win = true;
                print("赢了");
            }
        }
        else if (A_ballGoalCount >= 1)
        {
            A_win = true;
            print("赢了");
        }
        else
        {
            B_win = true;
            print("输了");
        }
        // Hides the result text 1.5 s after ShowImage starts the fade. While Time.timeScale is 0,
        // deltaTime is 0, so this countdown stops during pause.
        if (isFade)
        {
            Fadetimer += Time.deltaTime;
            if(Fadetimer >=1.5f)
            {
                Fadetimer = 0;
                isFade = false;
                _tips.enabled = false;
            }
        }
        // If BugForShootChecking stays true for 5 continuous seconds, the match counts as a win
        // for A and Reset runs. Any frame where it is false restarts the 5 s count.
        if (BugForShootChecking)
        {
            bugTimer += Time.deltaTime;
            if (bugTimer >= 5)
            {
                A_win = true;
                Reset();
                BugForShootChecking = false;
            }
        }
        else
        {
            bugTimer = 0;
        }
    }

    public void Reset()
    {
        // The flags set by Update are read before the clearing further down, so they decide which
        // branch runs. A call with neither flag set only clears state.
        if (A_win)
        {
            _audioSource.PlayOneShot(levelUp);
            OverToJava();
            // winGameCount counts wins since the last loss, and the pre-increment makes the first
            // win case 1. Cases 1–4 pick an integer goalkeeper level with the upper bound
            // excluded, so case 1 gives 4–7 and case 4 gives 6–8. Cases 5–7 use the fixed levels
            // 10, 13 and 15 and show the chart. A count above 8 matches no case, so randomNum
            // keeps its last value.
            switch (++winGameCount)
            {
                case 1:
                    randomNum = Random.Range(4, 8);
                    // Moves to the next team index and steps once more if it lands on the player's
                    // own team; for example, enemyTeam 2 with numTeam 3 becomes 4.
                    if (++SelectTeam.share.enemyTeam == SelectTeam.share.numTeam) SelectTeam.share.enemyTeam += 1;
                    Team_1.sprite = Resources.Load(SelectTeam.share.teamName[SelectTeam.share.enemyTeam], typeof(Sprite)) as Sprite;
                    TeamName_1.text = SelectTeam.share.GetNameByFlag(SelectTeam.share.teamName[SelectTeam.share.enemyTeam]);
                    break;
                case 2:
                    randomNum = Random.Range(5, 8);
                    if (++SelectTeam.share.enemyTeam == SelectTeam.share.numTeam) SelectTeam.share.enemyTeam += 1;
                    Team_1.sprite = Resources.Load(SelectTeam.share.teamName[SelectTeam.share.enemyTeam], typeof(Sprite)) as Sprite;
                    TeamName_1.text = SelectTeam.share.GetNameByFlag(SelectTeam.share.teamName[SelectTeam.share.enemyTeam]);
                    break;
                case 3:
                    randomNum = Random.Range(6, 8);
                    if (++SelectTeam.share.enemyTeam == SelectTeam.share.numTeam) SelectTeam.share.enemyTeam += 1;
                    Team_1.sprite = Resources.Load(SelectTeam.share.teamName[SelectTeam.share.enemyTeam], typeof(Sprite)) as Sprite;
                    TeamName_1.text = SelectTeam.share.GetNameByFlag(SelectTeam.share.teamName[SelectTeam.share.enemyTeam]);
                    break;
                case 4:
                    randomNum = Random.Range(6, 9);
                    if (++SelectTeam.share.enemyTeam == SelectTeam.share.numTeam) SelectTeam.share.enemyTeam += 1;
                    Team_1.sprite = Resources.Load(SelectTeam.share.teamName[SelectTeam.share.enemyTeam], typeof(Sprite)) as Sprite;
                    TeamName_1.text = SelectTeam.share.GetNameByFlag(SelectTeam.share.teamName[SelectTeam.share.enemyTeam]);
                    break;
                case 5:
                    randomNum = 10;
                    // Round 0 of the chart places the player and the first-column teams;
                    // RacingChart also sets Team_1 and TeamName_1 to the new opponent.
                    RacingChart(SelectTeam.share.numTeamGroup, SelectTeam.share.numTeam, 0); Chart.SetActive(true);
                    break;
                case 6:
                    randomNum = 13;
                    RacingChart(SelectTeam.share.numTeamGroup, SelectTeam.share.numTeam, 1); Chart.SetActive(true);
                    break;
                case 7:
                    randomNum = 15;
                    RacingChart(SelectTeam.share.numTeamGroup, SelectTeam.share.numTeam, 2); Chart.SetActive(true);
                    break;
                // The player's flag goes into slot 14 of the chart, the champion's. Back replaces
                // Next so the player returns to the menu. randomNum keeps 15 from case 7.
                case 8:
                    TeamGoupMatch[14].sprite = Resources.Load(SelectTeam.share.teamName[SelectTeam.share.numTeam], typeof(Sprite)) as Sprite;
                    Chart.SetActive(true);
                    winText.SetActive(true);
                    buttonBack.SetActive(true);
                    buttonNext.SetActive(false);
                    break;
            }
            // Runs for every win, whether or not a case above assigned randomNum.
            GoalKeeperLevel.share.setLevel(randomNum);
        }
        else if (B_win)
        {
            OverToJava();
            // A loss ends the streak, so the next win starts again at case 1.
            winGameCount = 0;
        }
        // Flags and counters are cleared together, because counters left over would make the next
        // Update set the same result again.
        deuce = A_win = B_win = false;
        ballCount = numALife = numBLife = 0;
        A_ballCount = A_ballGoalCount = B_ballCount = B_ballGoalCount = 0;
        timer = 0;
        GKHorizontalFlyDebug.share.OnToggle_BeGoalKeeper(false);
        SwitchCamera.share.onValueChange_FrontCamera(true);
        DemoShoot.share.Reset(true);
        // Restores the shooting area to x −18..18 and z 20..30 for the new match.
        Shoot.share._distanceMaxX = 18; Shoot.share._distanceMinX = -18; Shoot.share._distanceMaxZ = 30; Shoot.share._distanceMinZ = 20;
        DemoShoot.share.IsWallKick = true;
        // Re-shows the first three of A's markers that ShowLife hides on misses, so ALifeGoal
        // needs at least three entries.
        for (int i = 0; i < 3; i++) { ALifeGoal[i].SetActive(true); }

    }
    /// <summary>
    /// For side A only a miss changes the display, hiding marker num. For side B, the goal or miss
    /// marker at num is switched on. num indexes the arrays directly, so it must be within their
    /// length.
    /// </summary>
    public void ShowLife(bool isA, int num, bool isGoal)
    {
        if (isA)
        {
            if (!isGoal) ALifeGoal[num].SetActive(false);
        }
        else
        {
            if (isGoal) BLifeGoal[num].SetActive(true);
            else BLifeMiss[num].SetActive(true);
        }
    }

    public void ShowImage(int a)
    {
        // Starts from zero scale so the tween below grows the text to full size over 0.7 s.
        _tips.rectTransform.localScale = Vector3.zero;
        switch (a)
        {
            case 0:
                _tips.text = "Goal!!!"; _tips.color = Color.yellow;
                break;
            case 1:
                _tips.text = "Miss";  _tips.color = Color.green;
                break;
            // Saved assigns no color, so the text keeps the color of the previous result.
            case 2:
                _tips.text = "Saved";
                break;
            case 3:
                _tips.text = "Miss"; _tips.color = Color.green;
                break;
        }
        _tips.enabled = true;
        iTween.ScaleTo(_tips.gameObject, iTween.Hash("time", 0.7f, "x", 1, "y", 1));
        // Restarts the 1.5 s countdown in Update that hides the text again.
        Fadetimer = 0;
        isFade = true;
    }
    public void ShowRoundImage(int a)
    {
        // Places the banner 300 px beyond the left edge at mid-height before it slides in.
        RoundText.rectTransform.position = new Vector3(-300, Screen.height / 2, 0);
        // Shooting stays off until WaitPlaySound runs, when the banner reaches the center.
        Shoot.share._isShooting = false;
        // Values 1–5 are the first five matches, and 6, 7 and 8 are the quarter-final, semi-final
        // and final. Any other value leaves the previous text.
        switch (a)
        {
            case 1:
                RoundText.text = "Round 1";
                break;
            case 2:
                RoundText.text = "Round 2";
                break;
            case 3:
                RoundText.text = "Round 3";
                break;
            case 4:
                RoundText.text = "Round 4";
                break;
            case 5:
                RoundText.text = "Round 5";
                break;
            case 6:
                RoundText.text = "Quarter-Final";
                break;
            case 7:
                RoundText.text = "Semi-Final";
                break;
            case 8:
                RoundText.text = "Final-Match";
                break;
        }
        // The integer division happens before the conversion to float; for example, a width of
        // 1281 gives 640.
        float x = (Screen.width) / 2;
        float y = (Screen.height) / 2;
        // The first tween waits 0.5 s and takes 1 s, reaching the center at 1.5 s. The second
        // waits 1.7 s and moves the banner to three times half the width, past the right edge, so
        // it rests at the center for about 0.2 s.
        iTween.MoveTo(RoundText.gameObject, iTween.Hash("time", 1, "delay", 0.5f, "x", x, "y", y, "oncomplete", "WaitPlaySound", "oncompletetarget", gameObject));
        iTween.MoveTo(RoundText.gameObject, iTween.Hash("time", 1, "delay", 1.7f, "x", x * 3, "y", y, "oncomplete", "WaitCanControl", "oncompletetarget", gameObject));
    }
    /// <summary>
    /// Tween callback that plays the whistle and re-enables shooting once the round banner is
    /// centered.
    /// </summary>
    public void WaitPlaySound()
    {
        _audioSource.PlayOneShot(whistle);
        Shoot.share._isShooting = true;
    }

    public void Onclick_Play()
    {
        MainMenu.SetActive(false);
        SelectTeamMenu.SetActive(true);
        // Sets the time scale back to 1, since pausing left it at 0.
        Time.timeScale = 1;
    }

    public void Onclick_Exit()
    {
        ExitToJava();
    }

    public void Onclick_Pause()
    {
        PauseToJava();

        // Freezes Update's timers and anything else driven by scaled time until Onclick_Continue
        // sets the scale back to 1.
        Time.timeScale = 0;
        PauseMenu.SetActive(true);
        bgmMusic.Stop();
    }

    public void Onclick_More()
    {
        MoreToJava();
    }

    public void Onclick_Continue()
    {
        PauseMenu.SetActive(false);
        Time.timeScale = 1;
        // bgms[1] plays while a match is resumed; returning to the menu switches to bgms[0].
        bgmMusic.clip = bgms[1];
        bgmMusic.Play();
    }

    public void Onclick_Return()
    {
        PauseMenu.SetActive(false);
        winner.SetActive(false);
        loser.SetActive(false);
        MainMenu.SetActive(true);
        SelectTeam.share.Reset();
        bgmMusic.clip = bgms[0];
        bgmMusic.Play();
        // Reset still acts on any A_win or B_win that is pending, so a match already decided is
        // settled as the menu opens.
        Reset();
    }

    public void Onclick_Next()
    {
        winner.SetActive(false);
        print(winGameCount);
        // Only the first four wins lead to a banner here. From the fifth win on, Reset shows the
        // chart and Onclick_ChartHide shows the banner instead.
        if (winGameCount < 5) ShowRoundImage(winGameCount + 1);
    }

    public void Onclick_ChartHide()
    {
        Chart.SetActive(false);
        // For example, winGameCount 5 shows round 6, the quarter-final, and 7 shows round 8, the
        // final.
        if (winGameCount >= 5)
        {
            ShowRoundImage(winGameCount + 1);
        }
    }

    public void Onclick_Back()
    {
        // Undoes what Reset's case 8 set up: winText and Back are hidden and Next is shown again.
        winText.SetActive(false);
        Chart.SetActive(false);
        buttonBack.SetActive(false);
        buttonNext.SetActive(true);
        winner.SetActive(false);
        MainMenu.SetActive(true);
        SelectTeam.share.Reset();
        bgmMusic.clip = bgms[0];
        bgmMusic.Play();
        Reset();
    }

    /// <summary>
    /// Fills the TeamGoupMatch bracket: slots 0–7 form the first column, 8–11 the second, 12–13 the
    /// third, and slot 14 holds the champion. Round 0 loads flags by team index, while rounds 1 and
    /// 2 copy sprites from earlier slots, picking one of two at random for each computer-decided
    /// winner. Each call also sets Team_1 and TeamName_1. Only numTeamGroup 0–3 matches a case in
    /// round 0; rounds 1–2 treat 0–1 as the upper half and anything higher as the lower.
    /// </summary>
    public void RacingChart(int numTeamGroup, int numTeam, int round)
    {
        switch (round)
        {
            case 0:
                switch (numTeamGroup)
                {
                    case 0:
                        // The player takes slot 1. Slot 0 normally gets number_0, but when the
                        // player's team is number_0 it takes number_01 instead, so the player's
                        // flag is not shown twice. The opponent is the team in slot 3.
                        if (numTeam != number_0) TeamGoupMatch[0].sprite = Resources.Load(SelectTeam.share.teamName[number_0], typeof(Sprite)) as Sprite;
                        else TeamGoupMatch[0].sprite = Resources.Load(SelectTeam.share.teamName[number_01], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[1].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[2].sprite = Resources.Load(SelectTeam.share.teamName[number_1], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[3].sprite = Resources.Load(SelectTeam.share.teamName[number_11], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[4].sprite = Resources.Load(SelectTeam.share.teamName[number_2], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[5].sprite = Resources.Load(SelectTeam.share.teamName[number_21], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[6].sprite = Resources.Load(SelectTeam.share.teamName[number_3], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[7].sprite = Resources.Load(SelectTeam.share.teamName[number_31], typeof(Sprite)) as Sprite;
                        Team_1.sprite = TeamGoupMatch[3].sprite;
                        TeamName_1.text = SelectTeam.share.GetNameByFlag(SelectTeam.share.teamName[number_11]);
                        break;
                    case 1:
                        // Follows the same pattern as group 0, with the player in slot 3 and the
                        // opponent taken from slot 1.
                        if (numTeam != number_1) TeamGoupMatch[2].sprite = Resources.Load(SelectTeam.share.teamName[number_1], typeof(Sprite)) as Sprite;
                        else TeamGoupMatch[2].sprite = Resources.Load(SelectTeam.share.teamName[number_11], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[0].sprite = Resources.Load(SelectTeam.share.teamName[number_0], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[1].sprite = Resources.Load(SelectTeam.share.teamName[number_01], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[3].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[4].sprite = Resources.Load(SelectTeam.share.teamName[number_2], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[5].sprite = Resources.Load(SelectTeam.share.teamName[number_21], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[6].sprite = Resources.Load(SelectTeam.share.teamName[number_3], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[7].sprite = Resources.Load(SelectTeam.share.teamName[number_31], typeof(Sprite)) as Sprite;
                        Team_1.sprite = TeamGoupMatch[1].sprite;
                        TeamName_1.text = SelectTeam.share.GetNameByFlag(SelectTeam.share.teamName[number_01]);
                        break;
                    case 2:
                        // Player in slot 5, opponent taken from slot 7.
                        if (numTeam != number_2) TeamGoupMatch[4].sprite = Resources.Load(SelectTeam.share.teamName[number_2], typeof(Sprite)) as Sprite;
                        else TeamGoupMatch[4].sprite = Resources.Load(SelectTeam.share.teamName[number_21], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[0].sprite = Resources.Load(SelectTeam.share.teamName[number_0], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[1].sprite = Resources.Load(SelectTeam.share.teamName[number_01], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[2].sprite = Resources.Load(SelectTeam.share.teamName[number_1], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[3].sprite = Resources.Load(SelectTeam.share.teamName[number_11], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[5].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[6].sprite = Resources.Load(SelectTeam.share.teamName[number_3], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[7].sprite = Resources.Load(SelectTeam.share.teamName[number_31], typeof(Sprite)) as Sprite;
                        Team_1.sprite = TeamGoupMatch[7].sprite;
                        TeamName_1.text = SelectTeam.share.GetNameByFlag(SelectTeam.share.teamName[number_31]);
                        break;
                    case 3:
                        // Player in slot 7. The Team_1 sprite set here is replaced at the end of
                        // the case by slot 5, whose team name is the one shown.
                        if (numTeam != number_3) { TeamGoupMatch[6].sprite = Resources.Load(SelectTeam.share.teamName[number_3], typeof(Sprite)) as Sprite; Team_1.sprite = Resources.Load(SelectTeam.share.teamName[number_3], typeof(Sprite)) as Sprite; }
                        else { TeamGoupMatch[6].sprite = Resources.Load(SelectTeam.share.teamName[number_31], typeof(Sprite)) as Sprite; Team_1.sprite = Resources.Load(SelectTeam.share.teamName[number_31], typeof(Sprite)) as Sprite; }
                        TeamGoupMatch[0].sprite = Resources.Load(SelectTeam.share.teamName[number_0], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[1].sprite = Resources.Load(SelectTeam.share.teamName[number_01], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[2].sprite = Resources.Load(SelectTeam.share.teamName[number_1], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[3].sprite = Resources.Load(SelectTeam.share.teamName[number_11], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[4].sprite = Resources.Load(SelectTeam.share.teamName[number_2], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[5].sprite = Resources.Load(SelectTeam.share.teamName[number_21], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[7].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                        Team_1.sprite = TeamGoupMatch[5].sprite;
                        TeamName_1.text = SelectTeam.share.GetNameByFlag(SelectTeam.share.teamName[number_21]);
                        break;
                }
                break;
            case 1:
                // Upper half: the player advances to slot 9, and each other second-column slot
                // takes one of two first-column flags at random; the opponent is slot 8. Because
                // the sprite is a copy, its name is looked up from the sprite's string form rather
                // than by index.
                if (numTeamGroup <= 1)
                {
                    TeamGoupMatch[9].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                    if (Random.Range(0, 2) == 0) TeamGoupMatch[8].sprite = TeamGoupMatch[0].sprite;
                    else TeamGoupMatch[8].sprite = TeamGoupMatch[2].sprite;
                    if (Random.Range(0, 2) == 0) TeamGoupMatch[10].sprite = TeamGoupMatch[4].sprite;
                    else TeamGoupMatch[10].sprite = TeamGoupMatch[6].sprite;
                    if (Random.Range(0, 2) == 0) TeamGoupMatch[11].sprite = TeamGoupMatch[5].sprite;
                    else TeamGoupMatch[11].sprite = TeamGoupMatch[7].sprite;
                    Team_1.sprite = TeamGoupMatch[8].sprite;
                    TeamName_1.text = SelectTeam.share.GetNameBySprite(Team_1.sprite.ToString());
                }
                else
                {
                    // The lower half mirrors this, with the player in slot 11 and the opponent in
                    // slot 10.
                    TeamGoupMatch[11].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                    if (Random.Range(0, 2) == 0) TeamGoupMatch[8].sprite = TeamGoupMatch[0].sprite;
                    else TeamGoupMatch[8].sprite = TeamGoupMatch[2].sprite;
                    if (Random.Range(0, 2) == 0) TeamGoupMatch[9].sprite = TeamGoupMatch[1].sprite;
                    else TeamGoupMatch[9].sprite = TeamGoupMatch[3].sprite;
                    if (Random.Range(0, 2) == 0) TeamGoupMatch[10].sprite = TeamGoupMatch[4].sprite;
                    else TeamGoupMatch[10].sprite = TeamGoupMatch[6].sprite;
                    Team_1.sprite = TeamGoupMatch[10].sprite;
                    TeamName_1.text = SelectTeam.share.GetNameBySprite(Team_1.sprite.ToString());
                }
                break;
            case 2:
                // Third column: the player goes to slot 12 in the upper half or slot 13 in the
                // lower. The other slot takes one of the two second-column flags from the opposite
                // half.
                if (numTeamGroup <= 1)
                {
                    TeamGoupMatch[12].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                    if (Random.Range(0, 2) == 0) TeamGoupMatch[13].sprite = TeamGoupMatch[10].sprite;
                    else TeamGoupMatch[13].sprite = TeamGoupMatch[11].sprite;
                    Team_1.sprite = TeamGoupMatch[13].sprite;
                    TeamName_1.text = SelectTeam.share.GetNameBySprite(Team_1.sprite.ToString());
                }
                else
                {
                    TeamGoupMatch[13].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                    if (Random.Range(0, 2) == 0) TeamGoupMatch[12].sprite = TeamGoupMatch[8].sprite;
                    else TeamGoupMatch[12].sprite = TeamGoupMatch[9].sprite;
                    Team_1.sprite = TeamGoupMatch[12].sprite;
                    TeamName_1.text = SelectTeam.share.GetNameBySprite(Team_1.sprite.ToString());
                }
                break;
        }
    }

    /// <summary>
    /// Each bridge call runs only on Android. It fetches the current activity from Unity's player
    /// class and calls a named method on it with a fixed int code: 0 here, and 1 to 4 in the four
    /// methods below. A new AndroidJavaClass is created on every call.
    /// </summary>
    public static void StartToJava()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("starteuro", 0);
        }
    }

    /// <summary>
    /// Reset calls this after each decided match, whether won or lost.
    /// </summary>
    public static void OverToJava()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("overeuro", 1);
        }
    }

    public static void ExitToJava()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("exiteuro", 2);
        }
    }

    public static void MoreToJava()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("moreeuro", 3);
        }
    }

    /// <summary>
    /// Onclick_Pause calls this before setting the time scale to 0.
    /// </summary>
    public static void PauseToJava()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("pauseeuro", 4);
        }
    }

    //确定位置
    public int numALife, numBLife;
    /// <summary>
    /// Markers indexed by ball number in ShowLife; side A uses only ALifeGoal there, and side B
    /// uses both of its arrays.
    /// </summary>
    public GameObject[] ALifeGoal;
    public GameObject[] ALifeMiss;
    public GameObject[] BLifeGoal;
    public GameObject[] BLifeMiss;

    public Image Team_0, Team_1;
    public Text TeamName_0,TeamName_1;

    public GameObject MainMenu, PauseMenu, SelectTeamMenu, winText;
    /// <summary>
    /// Bracket slots 0–14, laid out as described in RacingChart, so at least 15 entries are
    /// required.
    /// </summary>
    public Image[] TeamGoupMatch;
    public GameObject Chart;
    public GameObject buttonBack, buttonNext;

    /// <summary>
    /// Balls taken in this match; Update treats 3 as the end of the match if A has not scored.
    /// </summary>
    public int ballCount;
    public int A_ballCount, A_ballGoalCount;
    public int B_ballCount, B_ballGoalCount;

    /// <summary>
    /// Team indices drawn in Start; nothing in this class draws them again, so later tournaments
    /// reuse them.
    /// </summary>
    public int number_0, number_1, number_2, number_3;
    public int number_01, number_11, number_21, number_31;
    public GameObject winner, loser;

    public bool A_win = false;
    public bool B_win = false;
    public bool deuce = false;

    /// <summary>
    /// Wins since the last loss. Reset uses it to choose difficulty and chart stage, and the button
    /// handlers use it to choose the next banner.
    /// </summary>
    public int winGameCount = 0;
    /// <summary>
    /// Goalkeeper level passed to GoalKeeperLevel.share.setLevel after each win.
    /// </summary>
    public int randomNum;

    bool prevShoot;
    float timer;

    //音频确定
    public AudioSource _audioSource;
    public AudioClip whistle, goal, miss, saved, loss, levelUp, gameOver;

    //成败显示
    public Image _image;
    float Fadetimer = 0;
    public bool isFade = false;
    float t;
    public float zVelocity;
    public bool BugForShootChecking = false;
    float bugTimer = 0;

    /// <summary>
    /// Index 0 plays on returning to the menu, and index 1 plays on resuming from pause.
    /// </summary>
    public AudioClip[] bgms;
    public AudioSource bgmMusic;
    public Text _tips;
    public Text RoundText;

}
