/*
 * Tests that the news ticker manager keeps a bounded queue ordered by precedence, and that the
 * ticker moves messages from it onto a label under a panel, frame by frame. The manager singleton
 * is reset before each test. Every simulated frame advances 0.25 seconds, so message times are
 * counted in frames. Tests check which message shows, when the label slides out, and when the
 * panel hides.
 */
using UnityEngine;
using Xunit;

public class NewsTickerTests
{
    private readonly GameObject panel = new GameObject();
    private readonly GameObject labelObject = new GameObject();
    private readonly UILabel label;
    private readonly NewsTicker ticker;

    /// <summary>
    /// xUnit builds a new instance for each test, so clearing the singleton here gives every test
    /// an empty manager instead of the previous test's queue.
    /// </summary>
    public NewsTickerTests()
    {
        NewsTickerManager.mInstance = null;
        // The label sits under the panel so the tests can see the ticker hide and show it through
        // panel.activeSelf.
        labelObject.transform.parent = panel.transform;
        label = labelObject.AddComponent<UILabel>();
        ticker = new NewsTicker(label);
        // With 0.25 seconds per frame, a 5 second message lasts about 20 frames and a 1 second
        // message 4.
        Time.deltaTime = 0.25f;
    }

    private static NewsTickerMsgWrap Msg(string content, int precedence, float time)
    {
        return new NewsTickerMsgWrap { content = content, precedence = precedence, time = time };
    }

    /// <summary>
    /// Runs frames as the engine would: the ticker's Update, then the label's components.
    /// </summary>
    private void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            ticker.Update();
            labelObject.SendMessage("Update");
        }
    }

    [Fact]
    public void TheManagerPopsTheHighestFirstAndTracksTheHighestLeft()
    {
        NewsTickerManager manager = NewsTickerManager.Instance;
        manager.AddMsg(new[] { Msg("one", 1, 5f), Msg("nine", 9, 5f), Msg("five", 5, 5f) });
        Assert.Equal(9, manager.Maxprecedence);

        Assert.Equal("nine", manager.PopMsg().content);
        Assert.Equal(5, manager.Maxprecedence);
        Assert.Equal("five", manager.PopMsg().content);
        Assert.Equal(1, manager.Maxprecedence);
        Assert.Equal("one", manager.PopMsg().content);
        // With the queue empty, Maxprecedence reports -1 and PopMsg returns null.
        Assert.Equal(-1, manager.Maxprecedence);
        Assert.Null(manager.PopMsg());
    }

    [Fact]
    public void MoreThanTwentyKeepsTheTwentyHighest()
    {
        NewsTickerMsgWrap[] msgs = new NewsTickerMsgWrap[25];
        for (int i = 0; i < msgs.Length; i++)
            msgs[i] = Msg("p" + (i * 7 % 25), i * 7 % 25, 1f);
        NewsTickerManager.Instance.AddMsg(msgs);

        Assert.Equal(20, NewsTickerManager.Instance.MsgCount);
        // Only 20 are kept, so 0 to 4 are dropped and pops run 24 down to 5.
        for (int precedence = 24; precedence >= 5; precedence--)
            Assert.Equal(precedence, NewsTickerManager.Instance.PopMsg().precedence);
    }

    [Fact]
    public void TheHighestShowsFirstOnceTheSlideOutEnds()
    {
        NewsTickerManager.Instance.AddMsg(new[] { Msg("low", 1, 5f), Msg("high", 9, 5f) });

        Frames(1);
        // On the first frame the label is still sliding out and has no text yet; the message
        // appears on the next frame.
        Assert.Null(label.text);
        Assert.True(label.transform.localPosition.x < 0);
        Frames(1);
        Assert.Equal("high", label.text);
    }

    [Fact]
    public void ALowerMessageWaitsUntilTheShownOneRunsOut()
    {
        NewsTickerManager.Instance.AddMsg(Msg("high", 9, 5f));
        Frames(1);
        NewsTickerManager.Instance.AddMsg(Msg("low", 1, 5f));

        // 21 frames, or 5.25 seconds, have passed, yet "high" is still shown and "low" is still
        // queued; two more frames bring "low" in.
        Frames(20);
        Assert.Equal(1, NewsTickerManager.Instance.MsgCount);
        Assert.Equal("high", label.text);
        Frames(2);
        Assert.Equal("low", label.text);
        Assert.True(panel.activeSelf);
    }

    [Fact]
    public void AnEqualMessageReplacesTheShownOneAfterThreeSeconds()
    {
        NewsTickerManager.Instance.AddMsg(Msg("first", 5, 10f));
        Frames(1);
        NewsTickerManager.Instance.AddMsg(Msg("second", 5, 10f));

        // Twelve frames are 3 seconds; the pop happens on the thirteenth, and the label only
        // changes a frame later, after the slide.
        Frames(12);
        Assert.Equal(1, NewsTickerManager.Instance.MsgCount);
        Frames(1);
        Assert.Equal(0, NewsTickerManager.Instance.MsgCount);
        Assert.Equal("first", label.text);
        Frames(1);
        Assert.Equal("second", label.text);
    }

    [Fact]
    public void ThePanelHidesWhenTheLastMessageRunsOutAndShowsForTheNext()
    {
        NewsTickerManager.Instance.AddMsg(Msg("only", 1, 1f));
        // Four frames use up the 1 second message; the panel hides on the fifth and stays hidden
        // while the queue is empty.
        Frames(4);
        Assert.True(panel.activeSelf);
        Frames(1);
        Assert.False(panel.activeSelf);
        Frames(3);
        Assert.False(panel.activeSelf);

        NewsTickerManager.Instance.AddMsg(Msg("next", 1, 1f));
        Frames(1);
        Assert.True(panel.activeSelf);
        Frames(1);
        Assert.Equal("next", label.text);
    }
}
