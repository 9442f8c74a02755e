/// <summary>
/// FocusAble marks a unit that may be chosen as a target.
/// </summary>
internal enum BuffStateType
{
    PhyAvoid = 1,   // 物理免疫
    MagAvoid = 2,   // 魔法免疫
    Invincible = 3,   // 无敌
    SlowDown = 4,   //减速
    BossAureole = 5,
    Cosplay = 6,    //cosplay
    Capacity = 7,

    /// <summary>
    /// 允许可选为目标
    /// </summary>
    FocusAble = 8
}
