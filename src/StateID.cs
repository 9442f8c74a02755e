/// <summary>
/// UNKNOWN is 0, and the rest run from 1 to 6 starting at UPGRADE_STATIE.
/// </summary>
internal enum StateID
{
    UNKNOWN = 0,
    UPGRADE_STATIE = 1,
    BOOT_STATE,
    LOGIN_STATE,
    HALL_STATE,
    BATTLE_STATE,
    BATTLE_PRE_LOAD_STATE
}
