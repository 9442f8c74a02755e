/// <summary>
/// 战斗类型
/// </summary>
internal enum BattleType
{
    /// <summary>
    /// UNKNOW is 0 and the modes follow from 1 in order.
    /// </summary>
    UNKNOW = 0,
    PVE,
    PVP,
    PVP_REPLAY,
    DemoBattle,
    CAMP,
    BOSS,
    GUILD
}
