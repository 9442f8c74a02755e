/// <summary>
/// TriggerRate is 0 and the default, and WhenTargetNotDie is 1.
/// </summary>
internal enum TriggerSkillIdCond
{
    TriggerRate = 0,
    WhenTargetNotDie = 1,
}
