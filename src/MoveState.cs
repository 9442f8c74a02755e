/// <summary>
/// Four movement states numbered 0 to 3, with Normal as the default zero.
/// </summary>
internal enum MoveState
{
    Normal = 0,
    // 移动到目标x
    MoveToTarget = 1,

    // 行走到约定点，战斗后立即出发
    QucikShortStep = 2,

    // 跑到屏幕外，准备下一波
    MoveToNextWave = 3
}
