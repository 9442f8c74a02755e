/// <summary>
/// Hint kinds numbered in order, from None at 0 through End at 10.
/// </summary>
public enum HintType
{
    None,
    CanEquip,
    FinishMission,
    FreeGacha,
    UnReadMail,
    DailySign,
    ArenaBeAttacked,
    Activity,
    CanUpgradeUp,
    CanStarUp,
    End
}
