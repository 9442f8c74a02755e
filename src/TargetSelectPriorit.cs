using System;

/// <summary>
/// Values start at 1; Farthest favours targets further back.
/// </summary>
internal enum TargetSelectPriorit
{
    Nearest = 1,    // 最近
    Random = 2,    // 随机
    Farthest = 3,   //   越靠后的优先级目标越大
    HpPersecondLow = 4,   // 血最少的优先
    HpPersecondHeight = 5,   // 血最高的优先
    Pos = 6    // 指定位置优先
}
