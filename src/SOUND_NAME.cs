using UnityEngine;

/// <summary>
/// Members are numbered from 0 in this order, so inserting one shifts every value after it.
/// </summary>
public enum SOUND_NAME
{
    Shoot,                  // 射门
    GoalKeeper_Catch,       // 守门员接球
    Whistle,                // 开场
    Crowd_Goal,             // 进球
    Crowd_Out,              // 没进
    Button,                 // 按钮

    Ball_Hit_Bar,           // 打横挂
    Ball_Hit_Net,           // 打网
    Ball_Hit_Player_Wall,   // 打球员墙
    Ball_Hit_Goal,		    // 打中门
    Ball_Hit_Goal_Extra,    // 打中门的额外
    
    BG_Crowd,               // 背景 观众
    BG_Menu,                // 背景 菜单
    BG_Menu1,               // 背景 菜单
    None
}
