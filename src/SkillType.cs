/// <summary>
/// Four skill kinds numbered 0 to 3, with ActiveSkill as the default zero.
/// </summary>
internal enum SkillType
{
    ActiveSkill = 0,
    PassivitySkill = 1,      // 被动技能
    NormalSkill = 2,     // 技能
    NormalAttack = 3,
}
