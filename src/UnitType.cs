/// <summary>
/// Hero is 0 and the default, Monster is 1 and Call is 2, whereas Hero is 1 in UnitPropType.
/// </summary>
internal enum UnitType
{
    Hero = 0,
    Monster = 1,
    Call = 2
}
