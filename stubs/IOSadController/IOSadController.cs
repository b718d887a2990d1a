// Stands in for the iOS advertising plug-in (InMobi and Tapjoy connect, conversion ping). There is
// no ad network here: the calls register nothing, report nothing and show nothing.
public class IOSadController
{
    public void ad_InitInmobi()
    {
    }

    public void RequstTayJoyConnect()
    {
    }

    public void ad_pingWithConversionId()
    {
    }
}
