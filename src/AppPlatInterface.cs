using System;

/// <summary>
/// Third-party store login requests; each store sends its own token fields to the server.
/// </summary>
internal interface AppPlatInterface
{
    /// <summary>
    /// 360登录
    /// </summary>
    /// <param name="code"></param>
    void login360(String code);
    /// <summary>
    /// 多酷
    /// </summary>
    /// <param name="sessionID"></param>
    /// <param name="useID"></param>
    void longinDuoku(String sessionID, String useID);
    /// <summary>
    /// djoy登录
    /// </summary>
    void loginDjoy(String mid, String token, String plat);
    /// <summary>
    /// UC登录
    /// </summary>
    /// <param name="sid"></param>
    void loginUc(String sid);
    /// <summary>
    /// OPPO登录
    /// </summary>
    void loginOppo(String accessToken, String accessSecret);
    /// <summary>
    /// 小米成功登录回调
    /// </summary>
    /// <param name="session"></param>
    /// <param name="uid"></param>
    void miLoinSeccess(String session, String uid);
    /// <summary>
    /// 豌豆登录
    /// </summary>
    void loginWd(String uid, String token);
    /// <summary>
    /// 玩玩
    /// </summary>
    void loginWanwan(String token);
    /// <summary>
    /// 中青
    /// </summary>
    void loginZq(String name, String token, String plat);
    /// <summary>
    /// 中青TW版
    /// </summary>
    void loginZqTw(String usename, String password, String action);
    /// <summary>
    /// 91登陆
    /// </summary>
    void login91(String sessionId, String uin);
    /// <summary>
    /// 安智登陆
    /// </summary>
    void loginAz(String uid, String sid);
    /// <summary>
    /// 乐逗登陆
    /// </summary>
    void loginLedou(String sessionid, String openid, String game_id);
    /// <summary>
    /// 快手登录
    /// </summary>
    void loginKs(String token, String uid, String appip);
}
