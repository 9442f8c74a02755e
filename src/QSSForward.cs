/// <summary>
/// Two directions: Up is 0 and the default, and Down is 1.
/// </summary>
internal enum QSSForward
{
    Up = 0,
    Down = 1
}
