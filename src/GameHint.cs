/// <summary>
/// 时间绑定
/// </summary>
/// <param name="hint"></param>
public delegate void OnReceiveHint(GameHint hint);
