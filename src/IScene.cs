/*
 * Declares a named scene with load Progress, a Loaded flag, and Init/DeInit.
 */
using UnityEngine;


internal interface IScene
{
    string Name { get; }

    float Progress { get; }

    bool Loaded { get; }


    void Init();

    void DeInit();

    void UpdateProgress(float progress);
}
