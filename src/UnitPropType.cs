/// <summary>
/// Hero is 1 and Enemy is 2, so a default zero matches neither.
/// </summary>
internal enum UnitPropType
{
    Hero = 1,
    Enemy = 2
}
