/*
 * Holds fixed connection settings (address, port, domain, GS id) as strings for two server setups,
 * and a check that accepts a domain only if it exactly equals one of two listed names.
 */
using System.Net.Sockets;

//--------------------------------------------------

public class SERVER_HEADER 
{
    public const string SERVER_IP = "192.168.128.198";
    public const string SERVER_PORT = "8080";
    public const string SERVER_DOMAIN = "test.dance.example";
    public const string SERVER_GSID = "10012";
}

public class VERSIONOFDEPARTMENT_HEAD 
{
    // m2 8080
    public const string SERVER_IP = "203.0.113.21";
    public const string SERVER_PORT = "8080";
    public const string SERVER_DOMAIN = "m2.dance.example";
    public const string SERVER_GSID = "199640";
}

public class X1ServerDomain
{
    public static string DOMAIN1 = "x1.dance.example";
    public static string DOMAIN2 = "m2.dance.example";


    public static bool CheckIn(string szDomain)
    {
        // The comparison is ordinal and case-sensitive, and a null argument returns false.
        if (szDomain == DOMAIN1 || szDomain == DOMAIN2)
        {
            return true;
        }
        return false;
    }
}
