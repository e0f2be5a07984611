using UnityEngine;

/// <summary>
/// Values are explicit from 0 to 11. Max comes after God at 12 and counts buffs; it is not a buff.
/// </summary>
public enum BuffType
{
    None = 0,
    Stun = 1,					// 眩晕
    Slow = 2,					// 缓速
    Giant = 3,					// 变大
    Accelerate = 4, 			// 加速
    Deform = 5,					// 变形:工地
    NightVision = 6,			// 夜视
    Glitch = 7,					// 眼花:放屁
    Deforming = 8,			    // 变形中:科幻
    ChangeSoul = 9,             //改变灵魂：大乱斗
    BiteImmunity = 10,          //免疫被大吃：无敌
    God = 11,					// 无敌
    Max,
}
