/// <summary>
/// X is 1, Y is 2 and XY is 3, so XY equals X | Y bitwise.
/// </summary>
internal enum UseTargetPos
{
    X = 1,
    Y = 2,
    XY = 3
}
