using UnityEngine;

/// <summary>
/// 对UILabel对象的封装，
/// 用于消息循环播放（类似走马灯）
/// </summary>
class NewsTicker
{
    /// <summary>
    /// 消息显示最短时间
    /// </summary>
    private const float mintime = 3f;
    /// <summary>
    /// 传递进来的UILabel对象的引用
    /// </summary>
    private UILabel label;
    /// <summary>
    /// label初始位置
    /// </summary>
    private Vector3 pos;
    /// <summary>
    /// 当前正在显示的消息的存活时间总和
    /// </summary>
    private float aliveTime;
    /// <summary>
    /// 消息改变时执行的代理
    /// </summary>
    public OnChangeMsg onChangeMsg;
    /// <summary>
    /// 当前正在显示的消息的引用
    /// </summary>
    private NewsTickerMsgWrap wrap;

    /// <summary>
    /// 实例化一个NewsTicker对象
    /// </summary>
    /// <param name="go">要对其进行封装的目标UILabel对象的引用</param>
    public NewsTicker(UILabel go)
    {
        label = go;
        // The starting local position is the resting place the label slides back to. The label
        // must have a parent, because that parent panel is shown and hidden.
        pos = go.transform.localPosition;
    }
    /// <summary>
    /// 更新
    /// </summary>
    public void Update()
    {
        if (wrap == null)
        {
            ChangeMsg();
            return;
        }
        wrap.time -= Time.deltaTime;
        // aliveTime minus the remaining time is how long the message has been shown. A message
        // lasting 10 has run 3.5 once 6.5 remains. It is replaced early only after more than
        // mintime, and only if something queued ranks at least as high.
        if (wrap.precedence <= NewsTickerManager.Instance.Maxprecedence
            && aliveTime - wrap.time > mintime)
        {
            ChangeMsg();
        }
        if (wrap.time <= 0)
        {
            if (NewsTickerManager.Instance.MsgCount < 1)
                NGUITools.SetActive(label.transform.parent.gameObject, false);
            wrap = null;
        }
    }
    /// <summary>
    /// 执行消息循环
    /// </summary>
    private void ChangeMsg()
    {
        wrap = NewsTickerManager.Instance.PopMsg();
        if (wrap != null)
        {
            if (!label.transform.parent.gameObject.activeSelf)
                NGUITools.SetActive(label.transform.parent.gameObject, true);
            // The label slides out to x -1000 in 0.4s. The text is swapped only when that tween
            // finishes, then the label enters from x 1000 and slides back to its start.
            TweenPosition.Begin(label.gameObject, 0.4f, new Vector3(-1000, pos.y, pos.z)).onFinished = (t) =>
            {
                label.text = wrap.content;
                label.transform.localPosition = new Vector3(1000, pos.y, pos.z);
                TweenPosition.Begin(label.gameObject, 0.4f, pos).onFinished = (tw) =>
                {
                    GameObject.Destroy(tw);
                };
            };

            // Records the full lifetime so Update can measure elapsed time.
            aliveTime = wrap.time;
            if (onChangeMsg != null)
                onChangeMsg(wrap);
        }
    }

    public delegate void OnChangeMsg(NewsTickerMsgWrap wrap);
}
