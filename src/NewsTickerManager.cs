/*
 * A lazily created singleton holds pending ticker messages in a list and tracks the highest
 * precedence among them. AddMsg raises that maximum as messages arrive. PopMsg sorts by descending
 * precedence, removes the head, and resets the maximum to the next entry's precedence, or -1 when
 * the queue empties.
 */
using System;
class NewsTickerManager
{
    /// <summary>
    /// Stays -1 until a message is added and again after the last message is popped.
    /// </summary>
    private int mMaxprecedence = -1;

    private System.Collections.Generic.List<NewsTickerMsgWrap> msgQueue =
        new System.Collections.Generic.List<NewsTickerMsgWrap>();

    private NewsTickerManager() { }

    public static NewsTickerManager mInstance = null;
    public static NewsTickerManager Instance
    {
        get
        {
            if (mInstance == null)
                mInstance = new NewsTickerManager();
            return mInstance;
        }
    }

    public int Maxprecedence
    {
        get { return mMaxprecedence; }
    }
    public int MsgCount
    {
        get
        {
            return msgQueue.Count;
        }
    }
    public void AddMsg(NewsTickerMsgWrap msg)
    {
        if (msg.precedence > mMaxprecedence)
            mMaxprecedence = msg.precedence;
        msgQueue.Add(msg);
    }
    public void AddMsg(NewsTickerMsgWrap[] msgs)
    {
        foreach (NewsTickerMsgWrap msg in msgs)
        {
            if (msg.precedence > mMaxprecedence)
                mMaxprecedence = msg.precedence;
            msgQueue.Add(msg);
        }
        // After a batch, the list is cut down to its 20 highest-precedence messages; the
        // single-message overload never trims.
        if (msgQueue.Count > 20)
        {
            msgQueue.Sort(new MsgCompare());
            msgQueue.RemoveRange(20, msgQueue.Count - 20);
        }
    }

    public NewsTickerMsgWrap PopMsg()
    {
        if (msgQueue.Count < 1) return null;
        if (msgQueue.Count > 1)
        {
            msgQueue.Sort(new MsgCompare());
            // Index 1 becomes the head once index 0 is removed, so the maximum follows it.
            mMaxprecedence = msgQueue[1].precedence;
        }
        else
        {
            mMaxprecedence = -1;
        }
        NewsTickerMsgWrap temp = msgQueue[0];
        msgQueue.RemoveAt(0);
        return temp;
    }

    private class MsgCompare : System.Collections.Generic.IComparer<NewsTickerMsgWrap>
    {
        int System.Collections.Generic.IComparer<NewsTickerMsgWrap>.Compare(NewsTickerMsgWrap x, NewsTickerMsgWrap y)
        {
            // Higher precedence sorts first. This never returns 0, so equal precedences still
            // compare as 1.
            return x.precedence > y.precedence ? -1 : 1;
        }
    }
}
