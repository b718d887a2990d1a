/*
 * Forwards init, login, pay and user-centre calls to a ChannelSdkController. Each method creates
 * that controller on first use, so any call may come first, and the same instance then serves
 * every later call.
 */
using UnityEngine;

public class DownjoyChannelController
{
    private ChannelSdkController m_ChannelSdkController;
    public DownjoyChannelController()
    {

    }

    public void Downjoy_Init(string merchantId, string appId,string serverSeqNum,string appKey)
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.Downjoy_Init(  merchantId,   appId,  serverSeqNum,  appKey); 
    }

    public void Downjoy_Login()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.Downjoy_Login();
    }
    /// <summary>
    /// money is the amount as a float. orderid is the JSON text that
    /// DownjoyChannelLogic.Downjoy_Pay builds, and productName is empty from there.
    /// </summary>
    public void Downjoy_Pay(float money, string productName,string orderid)
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.Downjoy_Pay( money,  productName, orderid);
    }

    public void Downjoy_UserCenter()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.Downjoy_UserCenter();
    }
}
