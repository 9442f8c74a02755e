/// <summary>
/// 时间绑定
/// </summary>
/// <param name="hint"></param>
public delegate void OnReceiveHint(GameHint hint);

/// <summary>
/// A hint handed to OnReceiveHint. Only named by this code, so it has no members.
/// </summary>
public class GameHint
{
}
