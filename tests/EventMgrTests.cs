/*
 * Checks the event manager's three ways of delivering events. Fired events go at once to the
 * handlers registered for the type. Pushed events wait for the manager's next Update. Timed events
 * run once their delay has passed in frame time, unless they are popped first.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EventMgrTests
{
    [Fact]
    public void FiredEventReachesRegisteredHandlersOnly()
    {
        List<object> got = new List<object>();
        HandleEvent handler = p => got.Add(p);
        EventMgr.Instance.RegisterEvent(EEventType.UserIconLoadOK, handler);
        EventMgr.Instance.FireEvent(EEventType.UserIconLoadOK, "a");
        // Once the handler is unregistered, the second fire reaches nobody, so only "a" is
        // recorded.
        EventMgr.Instance.UnRegisterEvent(EEventType.UserIconLoadOK, handler);
        EventMgr.Instance.FireEvent(EEventType.UserIconLoadOK, "b");
        Assert.Equal(new List<object> { "a" }, got);
    }

    [Fact]
    public void PushedEventWaitsForTheNextUpdate()
    {
        List<object> got = new List<object>();
        HandleEvent handler = null;
        handler = p =>
        {
            got.Add(p);
            if ((int)p == 1)
            {
                // An event pushed while Update is delivering is not handled in that same Update.
                // It waits for the following one.
                EventMgr.Instance.PushEvent(EEventType.Wardrobe_UpdateGrid, 2);
            }
        };
        EventMgr.Instance.RegisterEvent(EEventType.Wardrobe_UpdateGrid, handler);
        EventMgr.Instance.PushEvent(EEventType.Wardrobe_UpdateGrid, 1);
        Assert.Empty(got);
        EventMgr.Instance.Update();
        Assert.Equal(new List<object> { 1 }, got);
        EventMgr.Instance.Update();
        Assert.Equal(new List<object> { 1, 2 }, got);
        EventMgr.Instance.UnRegisterEvent(EEventType.Wardrobe_UpdateGrid, handler);
    }

    [Fact]
    public void TimedEventFiresAfterItsDelayUnlessPopped()
    {
        List<object> got = new List<object>();
        HandleEvent handler = p => got.Add(p);
        // The handler is called with 0.5f after a delay of 200 ms of frame time. At 100 ms it has
        // not fired.
        EventMgr.Instance.PushTimeEvent(handler, 0.5f, 200);
        EngineLoop.RunFrame(0.1f);
        EventMgr.Instance.Update();
        Assert.Empty(got);
        // After 0.1 + 0.15 = 0.25 s, the 200 ms delay is past, so the next Update delivers it.
        EngineLoop.RunFrame(0.15f);
        EventMgr.Instance.Update();
        Assert.Equal(new List<object> { 0.5f }, got);

        EventMgr.Instance.PushTimeEvent(handler, 1f, 100);
        // Popping removes the 100 ms event before the 200 ms frame could fire it, so the list
        // still holds only the first call.
        EventMgr.Instance.PopTimeEvent(handler);
        EngineLoop.RunFrame(0.2f);
        EventMgr.Instance.Update();
        Assert.Single(got);
    }
}
