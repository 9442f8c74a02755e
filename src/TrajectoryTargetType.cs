/// <summary>
/// 不同的飞行轨迹伤害判定的目标类型
/// </summary>
internal enum TrajectoryTargetType
{
    /// <summary>
    /// Values start at 1 and choose how a projectile's hit is judged.
    /// </summary>
    LockTarget = 1,  // 锁定一个目标造成伤害
    FireTargetPos = 2,  // 飞行到达某个位置
    Direction = 3,   // 照直线飞行
}
