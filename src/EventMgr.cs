/*
 * The game's event hub. Handlers register per EEventType; FireEvent calls them at once,
 * PushEvent calls an event's handlers (or one handler) on the next Update, and PushTimeEvent calls
 * a handler once its delay in milliseconds has passed. MainLoopScript runs Update every frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class EventMgr
{
    private class PushedEvent
    {
        public bool bByType;
        public EEventType eType;
        public HandleEvent Handler;
        public object objParam;
        public float fFireTime;
    }

    private static readonly EventMgr g_Instance = new EventMgr();
    public static EventMgr Instance
    {
        get { return g_Instance; }
    }

    private Dictionary<EEventType, List<HandleEvent>> m_mapHandler = new Dictionary<EEventType, List<HandleEvent>>();
    private List<PushedEvent> m_lstPushEvent = new List<PushedEvent>();
    private List<PushedEvent> m_lstTimeEvent = new List<PushedEvent>();

    public void RegisterEvent(EEventType eType, HandleEvent handler)
    {
        List<HandleEvent> lstHandler;
        if (!m_mapHandler.TryGetValue(eType, out lstHandler))
        {
            lstHandler = new List<HandleEvent>();
            m_mapHandler.Add(eType, lstHandler);
        }
        if (!lstHandler.Contains(handler))
        {
            lstHandler.Add(handler);
        }
    }

    public void UnRegisterEvent(EEventType eType, HandleEvent handler)
    {
        List<HandleEvent> lstHandler;
        if (m_mapHandler.TryGetValue(eType, out lstHandler))
        {
            lstHandler.Remove(handler);
        }
    }

    /// <summary>
    /// Calls the handlers registered when the event fires; a handler may register or unregister
    /// others meanwhile.
    /// </summary>
    public void FireEvent(EEventType eType, object objParam = null)
    {
        List<HandleEvent> lstHandler;
        if (!m_mapHandler.TryGetValue(eType, out lstHandler))
        {
            return;
        }
        foreach (HandleEvent handler in lstHandler.ToArray())
        {
            handler(objParam);
        }
    }

    public void PushEvent(EEventType eType, object objParam = null)
    {
        PushedEvent ev = new PushedEvent();
        ev.bByType = true;
        ev.eType = eType;
        ev.objParam = objParam;
        m_lstPushEvent.Add(ev);
    }

    public void PushEvent(HandleEvent handler, object objParam = null)
    {
        PushedEvent ev = new PushedEvent();
        ev.Handler = handler;
        ev.objParam = objParam;
        m_lstPushEvent.Add(ev);
    }

    public void PushTimeEvent(HandleEvent handler, object objParam, int iDelayMS)
    {
        PushedEvent ev = new PushedEvent();
        ev.Handler = handler;
        ev.objParam = objParam;
        ev.fFireTime = Time.realtimeSinceStartup + iDelayMS / 1000.0f;
        m_lstTimeEvent.Add(ev);
    }

    /// <summary>
    /// Drops the handler's pending timed events.
    /// </summary>
    public void PopTimeEvent(HandleEvent handler)
    {
        m_lstTimeEvent.RemoveAll(ev => ev.Handler == handler);
    }

    public void Update()
    {
        // Events pushed while these run wait for the next frame.
        List<PushedEvent> lstEvent = m_lstPushEvent;
        m_lstPushEvent = new List<PushedEvent>();
        foreach (PushedEvent ev in lstEvent)
        {
            Fire(ev);
        }

        float fNow = Time.realtimeSinceStartup;
        List<PushedEvent> lstDue = m_lstTimeEvent.FindAll(ev => ev.fFireTime <= fNow);
        foreach (PushedEvent ev in lstDue)
        {
            m_lstTimeEvent.Remove(ev);
            Fire(ev);
        }
    }

    private void Fire(PushedEvent ev)
    {
        if (ev.bByType)
        {
            FireEvent(ev.eType, ev.objParam);
        }
        else if (ev.Handler != null)
        {
            ev.Handler(ev.objParam);
        }
    }
}
