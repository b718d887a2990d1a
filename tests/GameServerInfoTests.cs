/*
 * Checks GameServerInfo's login-server filtering and its lookups over game lines, each on a
 * hand-built list that includes a null entry.
 */
using System.Collections.Generic;
using Xunit;

// The server list of the login screen: which login servers may be used, and which lines are open.
public class GameServerInfoTests
{
    private static LoginServerInfo Login(string szIp, bool bOpen)
    {
        LoginServerInfo info = new LoginServerInfo();
        info.LoginSrvIp = szIp;
        info.LoginSrvIsOpen = bOpen;
        return info;
    }

    private static GameLineInfo Line(string szGsId, LineDefine eState)
    {
        GameLineInfo line = new GameLineInfo();
        line.LineGsId = szGsId;
        line.LineState = (int)eState;
        return line;
    }

    [Fact]
    public void OnlyOpenLoginServersAreOfferedUnlessNoneIsOpen()
    {
        GameServerInfo server = new GameServerInfo();
        server.LoginSrvLst = new List<LoginServerInfo> { Login("127.0.0.1", false), Login("localhost", true), null };

        // The closed entry and the null entry are left out, leaving only the open localhost entry.
        Assert.Equal(new[] { "localhost" }, server.GetCanLoginSrv().ConvertAll(s => s.LoginSrvIp));

        server.LoginSrvLst[1].LoginSrvIsOpen = false;
        // With no server open, the whole list comes back as the very same object, null entry
        // included.
        Assert.Same(server.LoginSrvLst, server.GetCanLoginSrv());
    }

    [Fact]
    public void LinesAreFoundByIdAndTheServerIsOpenWhenOneLineIs()
    {
        GameServerInfo server = new GameServerInfo();
        server.LineLst = new List<GameLineInfo> { null, Line("2", LineDefine.GameServer_OpenSrv), Line("2", LineDefine.GameServer_NewSrv) };

        // Two lines share id "2"; the first in the list, the OpenSrv one, is returned.
        Assert.Equal(LineDefine.GameServer_OpenSrv, (LineDefine)server.GetGameLineInfo("2").LineState);
        Assert.Null(server.GetGameLineInfo("3"));
        Assert.True(server.IsOpen());

        server.LineLst = new List<GameLineInfo> { new GameLineInfo() };
        // A default line counts as not open, and so does a null list below.
        Assert.False(server.IsOpen());
        server.LineLst = null;
        Assert.False(server.IsOpen());
    }
}
