/// <summary>
/// 攻击目标类型
/// </summary>
internal enum AttackTargetType
{
    /// <summary>
    /// OwnSide leaves out the caster; Own includes it.
    /// </summary>
    OppositeSide = 1,  // 攻击的目标为敌方
    Own = 2, // 攻击的目标为己方
    OwnSide = 3, // 攻击目标为己方，和自己无关的几个
    All = 4, // 攻击目标是所有
    OwnExceptCallUnit = 5 // 攻击目标为己方，不包括伴生生物如傀儡师分身
}
