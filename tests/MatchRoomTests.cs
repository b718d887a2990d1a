using Xunit;
using ZenmeTec;

public class MatchRoomTests
{
    private static SCUpdateRoomLockStateMsg Lock(byte state, string pswd)
    {
        SCUpdateRoomLockStateMsg msg = new SCUpdateRoomLockStateMsg();
        msg.LockState = state;
        msg.Pswd = pswd;
        return msg;
    }

    [Fact]
    public void UnlockingTheRoomForgetsItsPassword()
    {
        MatchRoom room = MatchRoom.Instance;
        room.RecvLock(Lock(1, "4321"));
        Assert.Equal("4321", room.RoomPassword);
        Assert.Equal(1, room.IsLock);

        room.RecvLock(Lock(0, "4321"));
        Assert.Equal(string.Empty, room.RoomPassword);
        Assert.Equal(0, room.IsLock);
    }
}
