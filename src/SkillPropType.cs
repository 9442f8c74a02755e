/// <summary>
/// Physic is 1 and Magic is 2, so a default zero matches neither.
/// </summary>
internal enum SkillPropType
{
    Physic = 1, // 物理
    Magic = 2
}
