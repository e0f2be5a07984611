/// <summary>
/// Defines byte-backed layer ids with a gap between 6 and 20 and a Max of 32, item kinds numbered
/// from 1, and byte-backed asset path categories numbered from 0.
/// </summary>
public enum EnumLayer : byte
{
    Default = 0,
    Decorate = 1,
    NPC = 2,
    Monster = 3,
    Player = 4,
    Rock = 5,
    Grass = 6,

    Character = 20,
    Creep = 21,
    Shapechanger = 22,
    Item = 23,
    Weapon = 24,
    Star = 25,
    Tail = 26,
    Shade = 27,

    Environment = 28,

    Max = 32
}

public enum ItemEnumType
{
    Gain = 1,		//加分（钱） 
    Deform = 2,		//变形 
    Glitch = 3,
    NightVision = 4,//夜视
    Soul = 5,       //灵魂
}

namespace FishRun
{
    public enum AssetPathType : byte
    {
        Character = 0,
        Creep,
        Item,
        Weapon,
        Tail,
        Star,
        Template
    }
}
