/*
 * State hooks for Enter/Exit, per-frame updates, OnGUI and connection events.
 */
using UnityEngine;
internal interface IState
{
    void Enter();

    void Exit();

    void Update();

    void FixedUpdate();

    void LateUpdate();

    void OnGUI();

    void OnConnected();

    void OnDisConnected();
}
