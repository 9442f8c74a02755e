/// <summary>
/// UNKNOWN is 0 and the default, and NORMAL follows at 1.
/// </summary>
internal enum SceneID
{
    UNKNOWN = 0,
    NORMAL
}
