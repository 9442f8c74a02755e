/// <summary>
/// Buff的接收方
/// </summary>
internal enum BuffAttachOBj
{
    /// <summary>
    /// Values match the first two AttackTargetType values.
    /// </summary>
    OppositeSide = 1,  // 接收方为敌方
    Own = 2, // 接收方为己方
}
