/// <summary>
/// Living is 0 and the default, and EdgeDead at 1 sits between it and Dead at 2.
/// </summary>
internal enum UnitLiftState
{
    Living = 0,
    EdgeDead = 1,
    Dead = 2
}
