using System.Net;
using System.Net.Sockets;
using Xunit;

public class PhotoAlbumLikeHateRecordTests
{
    // A liked photo is saved under the player and is liked again after the record is released and loaded.
    [Fact]
    public void LikedPhotoIsLikedAgainAfterReloading()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            PhotoAlbumLikeHateRecord record = new PhotoAlbumLikeHateRecord();
            record.LoadSelfLikeHateRecord();
            record.RecordPhoto("p1", true);
            record.ReleaseSelfLikeHateRecord();

            record.LoadSelfLikeHateRecord();
            Assert.True(record.isRecord("p1", true));
            Assert.False(record.isRecord("p1", false));
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    // Like and dislike are kept apart: erasing one leaves the other, and a photo with neither is not loaded back. A record
    // erased to nothing leaves a gap among the saved slots; a photo liked after a reload takes a slot of its own, so every
    // record before it is still there at the next load.
    [Fact]
    public void ErasingAMarkKeepsTheOthersAndAnUnmarkedPhotoIsNotLoaded()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            PhotoAlbumLikeHateRecord record = new PhotoAlbumLikeHateRecord();
            record.LoadSelfLikeHateRecord();
            record.RecordPhoto("p2", true);
            record.RecordPhoto("p2", false);
            record.EraserRecordPhoto("p2", true);
            Assert.False(record.isRecord("p2", true));
            Assert.True(record.isRecord("p2", false));

            record.EraserRecordPhoto("p2", false);
            record.ReleaseSelfLikeHateRecord();
            record.LoadSelfLikeHateRecord();
            Assert.False(record.isRecord("p2", false));

            record.RecordPhoto("g1", true);
            record.RecordPhoto("g2", true);
            record.RecordPhoto("g3", true);
            record.EraserRecordPhoto("g2", true);
            record.ReleaseSelfLikeHateRecord();
            record.LoadSelfLikeHateRecord();
            record.RecordPhoto("g4", true);
            record.ReleaseSelfLikeHateRecord();
            record.LoadSelfLikeHateRecord();
            Assert.True(record.isRecord("g1", true));
            Assert.False(record.isRecord("g2", true));
            Assert.True(record.isRecord("g3", true));
            Assert.True(record.isRecord("g4", true));
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

}
