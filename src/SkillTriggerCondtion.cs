/// <summary>
/// WhenHurt fires below half health.
/// </summary>
internal enum SkillTriggerCondtion
{
    Normal = 0,  //普攻
    Dead = 1,     // 死了
    Born = 2,   // 出生了
    WhenHurt = 3,  // 半血以下回调
    WhenKillSomeOne = 4, // 杀死了某人时
}
