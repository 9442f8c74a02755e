/*
 * Two callbacks keyed by clip name, one for completion and one for events with an info string.
 */
using System;

internal interface ITk2dAniCallback
{
    void AnimationCompleted(String clipName);

    void AnimationEventTriggered(String clipName, String info);

}
