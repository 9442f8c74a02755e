/// <summary>
/// Left is 0 and the default side, and Right is 1.
/// </summary>
internal enum UnitLeftOrRight
{
    Left = 0,
    Right = 1
}
