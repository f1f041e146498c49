/// <summary>
/// Skill kinds in the order of SkillManager.GetSkillType's blocks of five IDs.
/// </summary>
public enum SKILLTYPE
{
    NDAMAGE,
    MDAMAGE,
    TDAMAGE,
    MAXHEAL,
    NARMORUP,
    MARMORUP,
    TARMORUP,
    NARMORDOWN,
    MARMORDOWN,
    TARMORDOWN,
    NPDAMAGE,
    MPDAMAGE,
    NDAMAGEUP,
    MDAMAGEUP,
    YVOMING,
    MVOMING,
    HPADDNDAMAGE,
    HPADDMDAMAGE,
    NDAMAGEDOWN,
    MDAMAGEDOWN,
    TDAMAGEDOWN,
    TDAMAGEUP,
    SPHEAL,
    MEHPADDNDAMAGE,
    MEHPADDMDAMAGE,
    MEHPADDTDAMAGE,
    HPADDTDAMAGE,
    NDGTONAR,
    MDGTOMAR,
    NARTONDG,
    MARTONDG,
    HPTONDG,
    HPTOMDG,
    HPTONAR,
    HPTOMAR,
    NDGCONSUME,
    MDGCONSUME,
    NARCONSUME,
    MARCONSUME,
    NDAMAGECON,
    MDAMAGECON,
    END
}

/// <summary>
/// Fighter stats; the values index BattleData's stat arrays.
/// </summary>
public enum BATTLESTAT
{
    MAXHP = 0,
    NDAMAGE = 1,
    MDAMAGE = 2,
    NARMOR = 3,
    MARMOR = 4
}

/// <summary>
/// Equipment slots, named by messages 128-133; the values index EquipManager's slots.
/// </summary>
public enum ITEMTYPE
{
    WEAPON = 0,
    HEAD = 1,
    BODY = 2,
    ARM = 3,
    REG = 4,
    ACC = 5,
    END
}

/// <summary>
/// SoundManager.SoundArray indices of the UI sounds.
/// </summary>
public enum UISOUND
{
    TOGGLE = 3,
    BUY = 14,
    SELL = 14,
    CANCEL = 15
}

public static class SoundList
{
    public static int backsound = 15;
}

public enum EResultValue
{
    VICTORY = 0,
    LOSE = 1
}

/// <summary>
/// LanguageMgr message numbers of the card list titles.
/// </summary>
public enum NationMessage
{
    CardListTitle = 44,
    CardTypeEvolution = 45
}

/// <summary>
/// Build indices of the scenes.
/// </summary>
public enum GameScene
{
    Lobby = 1
}
