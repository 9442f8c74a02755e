/*
 * Declares platform operations for UID storage, login, payment, toolbar, pause, quit, update
 * checks and notifications. Pay, login, switch, resume and quit handlers are Action delegates
 * handed to the SetXCallBack setters. The pay handler receives a PlatConfig.PayResult, and the
 * others receive a string or nothing. Most members return void, and only the Get, is and IsNeed
 * queries return a string, int or bool.
 */
using System;

internal interface IPlatFuncs
{
    string GetUID();
    void SetUID(String uid);

    bool isPlat();
    String GetPlatName(); //反射使用，修改时注意

    int GetPlatPayConfig();

    void LoginPlat();

    void LoginServer();

    void LoginGame();

    bool isLogined();

    /// <summary>
    /// goodID, count and amount are three ints in a row, so passing two of them swapped compiles
    /// without error.
    /// </summary>
    void SetPay(int goodID, int count, int amount, String goodName, String goodDesc);
    bool IsNeedPayID();

    void Pay(String payID);

    void PlatLoginResp(String loginResp);

    // 显示平台工具条
    void ShowToolBar(bool isShow);

    // 是否显示工具条按钮
    bool isShowToolBarButton();

    // 暂停平台
    void Pause();

    // 退出平台（不是游戏）
    void Quit();

    // 设置支付回调
    void SetPayCallBack(Action<PlatConfig.PayResult> PayCallBack);

    // 设置登陆回调
    void SetLoginCallBack(Action<String> loginCallBack);

    // 设置账号切换回调
    void SetSwitchCallBack(Action<String> switchCallBack);

    // 设置唤醒回调
    void SetResumeCallBack(Action resumeCallBack);

    // 设置退出回调
    void SetQuitCallBack(Action quitCallBack);

    // 检测更新
    void CheckUpdate();

    // 角色登录
    void RoleLogin();

    // 角色创建
    void CreateRole();

    // 立刻发送通知（游戏被切出到后台时，调用该方法发送本地推送的通知，例如体力补满的提示）
    // 可以非立即发送，这个可以根据平台特点选择是否是立刻发送，例如如果平台存在解决方案可以定制发送延迟生效的推送
    // （例如角色的体力推送，设置体力满的时间，到时间后会自动发送推送，即使游戏一直在后台）（ScheduleNotification方式）

    void ScheduleNotification(string delayMills, string notiID, string title, string message);

    //支付2.0
    void SecPay(string payID);
}
