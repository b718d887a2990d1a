/*
 * Thin wrapper that passes init, login, session-id and payment calls on to a ChannelSdkController.
 * Each method creates the controller on first use, so any of them may come first, and later calls
 * reuse the same instance.
 */
using UnityEngine;
   
public class XiaoMiChannelController
{
    private ChannelSdkController m_ChannelSdkController;

    //1.初始化接入
    public void XiaoMi_InitSDK(int Appid, string AppKey)
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        // Later calls go to the same controller, so whatever init sets up in it is used by login
        // and payment.
        m_ChannelSdkController.XiaoMiInit(Appid, AppKey);
    }

    //2.小米账号登录
    public void XiaoMi_Login()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.XiaoMiLogin();
    }

    //3.获取小米Sid
    public void XiaoMi_GetSid()
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.XiaoMiGetSid();
    }

    //4.小米支付
    public void XiaoMi_Pay(string orderId, string userInfo, int price)
    {
        if (m_ChannelSdkController == null)
        {
            m_ChannelSdkController = new ChannelSdkController();
        }
        m_ChannelSdkController.XiaoMiPay(orderId, userInfo, price);
    }
}
