// Stand-in for the NGUI user-interface library, which cannot be had here: only the members this
// code calls, in the global namespace as the code uses them. Nothing is drawn.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UISlicedSprite : MonoBehaviour
{
    public enum Type
    {
        Sliced,
        Tiled,
    }

    public virtual Type type
    {
        get { return Type.Sliced; }
    }
}

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state)
    {
        go.SetActive(state);
    }
}

public class UITweener : MonoBehaviour
{
    public delegate void OnFinished(UITweener tween);

    public OnFinished onFinished;
}

/// <summary>
/// Moves its object's localPosition from where it was when begun to a target, over a duration.
/// </summary>
public class TweenPosition : UITweener
{
    private Vector3 from;
    private Vector3 to;
    private float duration;
    private float elapsed;
    private bool running;

    /// <summary>
    /// Starts a move of the object's localPosition to pos, reusing the object's tween if it has one.
    /// </summary>
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition tween = go.GetComponent<TweenPosition>();
        if (tween == null)
            tween = go.AddComponent<TweenPosition>();
        tween.from = go.transform.localPosition;
        tween.to = pos;
        tween.duration = duration;
        tween.elapsed = 0f;
        tween.running = true;
        return tween;
    }

    /// <summary>
    /// Advances the move by Time.deltaTime and calls onFinished with the tween when it arrives.
    /// </summary>
    public void Update()
    {
        if (!running)
            return;
        elapsed += Time.deltaTime;
        float factor = duration > 0f ? Math.Min(1f, elapsed / duration) : 1f;
        transform.localPosition = from + (to - from) * factor;
        if (factor >= 1f)
        {
            running = false;
            if (onFinished != null)
                onFinished(this);
        }
    }
}
