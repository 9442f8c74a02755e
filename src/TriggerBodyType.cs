/// <summary>
/// Circle is 0 and the default, and LineX is 1.
/// </summary>
internal enum TriggerBodyType
{
    Circle = 0,
    LineX = 1,  // 点状触发器，固定的那段距离
}
