using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using ZenmeTec;

// Creating the role after a login that found none.
public class CreatePlayerLogicTests
{
    private static SCCreateCharResultMsg Result(int nResult)
    {
        SCCreateCharResultMsg msg = new SCCreateCharResultMsg();
        msg.Result = nResult;
        return msg;
    }

    // The server's "no role yet" opens role creation, which asks a random name; the role is sent and accepted.
    [Fact]
    public void ANewAccountAsksANameAndSendsTheRoleWhichTheServerAccepts()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener, true);
            CreatePlayerLogic logic = CreatePlayerLogic.Instance;
            // One initial look of each sex (the test tables have none), so that the screen shows both models.
            AvatarSettings female = new AvatarSettings { nSex = 1, nId = 2 }, male = new AvatarSettings { nSex = 0, nId = 3 };
            GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().InitAvatar.vAvatar = new List<AvatarSettings> { female, male };
            logic.FemaleSettingLst = new List<AvatarSettings> { female };
            logic.MaleSettingLst = new List<AvatarSettings> { male };
            MatchRoomTests.Send(server, SCMessageType.SC_CREATE_NEW_CHAR_MSG, new SCCreateNewCharMsg());
            // The creation screen asks a name for a random sex of its own first (GUICreatePlayerMain); read past that ask.
            MatchRoomTests.Read<CSRandCharNameMsg>(server);
            logic.InitData();
            Assert.Equal(logic.CreateData.Sex, MatchRoomTests.Read<CSRandCharNameMsg>(server).Sex);
            // The right box chooses the female model (sex 1), the left one the male (sex 0); the role goes with the last choice.
            const string Boxes = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/CreatePlayer(Clone)/SelectGroup/";
            UICamera.Click(GameObject.Find(Boxes + "RGroup/RBox"));
            Assert.Equal(1, logic.CreateData.Sex);
            UICamera.Click(GameObject.Find(Boxes + "LGroup/LBox"));

            logic.Send_CreatePlayer();
            Assert.Equal(0, MatchRoomTests.Read<CSCreateNewCharMsg>(server).Sex);
            MatchRoomTests.Send(server, SCMessageType.SC_CREATE_CHAR_RESULT_MSG, Result(1));
            // The role is made; once the login's wait is over the game takes it into the main scene, which clears the mark.
            ClientLoginTests.RunUntil(() => logic.CreatedPlayer || !ClientLogin.FirstLogin);
        }
        finally
        {
            MainLoopScript.DelUpdateHandler(CreatePlayerLogic.Instance.OnUpdateAnim);
            CreatePlayerLogic.Instance.CreatedPlayer = false;
            // As the test tables have them: no initial looks.
            CreatePlayerLogic.Instance.FemaleSettingLst = new List<AvatarSettings>();
            CreatePlayerLogic.Instance.MaleSettingLst = new List<AvatarSettings>();
            MatchRoomTests.SignOut(listener);
        }
    }

    // A name already taken is refused: the role is not created.
    [Fact]
    public void ATakenNameLeavesTheRoleUncreated()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            CreatePlayerLogic logic = CreatePlayerLogic.Instance;
            logic.InitData();
            logic.CreateData.Name = "Taken";
            logic.Send_CreatePlayer();
            MatchRoomTests.Read<CSCreateNewCharMsg>(server);
            MatchRoomTests.Send(server, SCMessageType.SC_CREATE_CHAR_RESULT_MSG, Result(0));
            ClientLoginTests.Frames(10);
            Assert.False(logic.CreatedPlayer);
        }
        finally
        {
            MainLoopScript.DelUpdateHandler(CreatePlayerLogic.Instance.OnUpdateAnim);
            MatchRoomTests.SignOut(listener);
        }
    }
}
