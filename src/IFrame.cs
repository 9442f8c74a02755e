/*
 * Declares an Actived flag plus paired Init/DeInit, Active/DeActive and Load/Release hooks, and
 * Update and LateUpdate.
 */
using UnityEngine;

internal interface IFrame
{
    bool Actived { get; }
    /// <summary>
    /// 打开界面时调用
    /// </summary>
    void Init();

    void DeInit();

    void Active();

    void DeActive();

    void Load();

    void Release();

    void Update();

    void LateUpdate();
}
