/*
 * Holds world-wide game settings as public fields: bounds, star spawning, spawn points, timers,
 * fish factors, mana and NPC lists, with no logic of its own.
 */
using System.Collections.Generic;
using UnityEngine;

public class WorldConfig
{
    /// <summary>
    /// Four integer world edges; nothing here checks that left is below right.
    /// </summary>
    public int worldLeft;
    public int worldRight;
    public int worldUp;
    public int worldDown;

    public float starUpdateTime;
    public int starUpdateNum;
    public int starCount;
    public int startPower;

    /// <summary>
    /// List fields have no initializer, so each stays null until assigned.
    /// </summary>
    public List<int> bornPosList;
    public List<int> resurgencePosList;

    public float arrestTime;

    public float foodOffsetX;
    public float foodOffsetY;

    public float escapeSpeed;
    public int escapeProb;
    public float escapeTime;

    public List<int> smallFishFactorList;
    public List<int> bigFishFactorList;

    public float biteTailCD;

    public float starAdsorbRadius;
    public float starAdsorbSpeed;
    public int GameTime;
    public List<float> dayTime;
    public int cancelDeform;
    public List<int> AddManaPercent;
    public List<int> initItemList;
    public List<int> NPCCount;
    public List<int> NPCBornPos;
	public bool isStartLevelOne;
	public int initMana;
    public int InitManaWhenNewbie;
    public List<int> ParagraphAwardScore;
}
