// Stands in for the login gateway: serves /login_gateway/gateway/region_list_v3.json over HTTP on
// 127.0.0.1, one region whose line and login server are this game server stand-in. The same port serves
// the players' uploaded pictures and voice clips (Uploads).
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace GameServer
{
    public static class Gateway
    {
        public static void Start(int port, int gamePort)
        {
            HttpListener http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + port + "/");
            http.Start();
            string regions = "{\"status\":0,\"regionList\":[{\"wsName\":\"Local\",\"domain\":\"127.0.0.1\"," +
                "\"gameLines\":[{\"gsId\":\"1\",\"name\":\"Line 1\",\"onlines\":\"0\",\"state\":1}]," +
                "\"loginServers\":[{\"ip\":\"127.0.0.1\",\"port\":" + gamePort + ",\"isOpen\":true}]}]}";
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = http.GetContext();
                    if (Uploads.Serve(context))
                    {
                        continue;
                    }
                    bool known = context.Request.Url.AbsolutePath == "/login_gateway/gateway/region_list_v3.json";
                    Console.WriteLine("gateway: " + context.Request.Url.AbsolutePath);
                    byte[] answer = Encoding.UTF8.GetBytes(known ? regions : "");
                    context.Response.StatusCode = known ? 200 : 404;
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }
    }
}
