using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class PhotoJobTests
{
    const string Root = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/";
    const string Album = Root + "PhotoAlbum(Clone)/Main/";
    const string Clip = Root + "PhotoPicker(Clone)/Main/PhotoClip/";
    const string Guild = Root + "GuildMainUI(Clone)/MainUI/GroupDetailInfo/Info/";

    // The album's choice (the picture GAME_PICTURE_FILE names), clipped and confirmed, goes to the picture server (the photo and
    // its thumbnail), then to the game server, whose OK puts it into the album; the same picture again is a repeat, sent nowhere.
    [Fact]
    public void ChosenPictureGoesToThePictureServerAndIntoTheAlbumOnce()
    {
        Signed(pictures =>
        {
            OpenAlbum(7, new List<Picture>());
            Pick();
            CSPicUploadMsg upload = Expect<CSPicUploadMsg>();
            Assert.True(pictures.Has(upload.Pic) && pictures.Has(upload.Thumbnails));
            Receive(SCMessageType.SC_PIC_UPLOAD_OK_MSG, new SCPicUploadOkMsg { Pic = new Picture { Pic = upload.Pic, Thumbnails = upload.Thumbnails } },
                () => PhotoAlbumMgr.Instance.PhotoCount == 1 && GameObject.Find(Root + "PhotoPicker(Clone)") == null);

            UICamera.Click(GameObject.Find(Album + "PhotoAlbum/PhotoList/Grid/00000UploadBtn"));
            Pick();
            Assert.ThrowsAny<Exception>(() => Expect<CSPicUploadMsg>());
            Assert.Equal(2, pictures.Posts);
        });
    }

    // An album picture set as head icon is clipped (OK records the clip, OK again takes it), its three head icons go to the
    // picture server and the card's new head icon to the game server.
    [Fact]
    public void AlbumPictureClippedBecomesTheHeadIcon()
    {
        Signed(pictures =>
        {
            string photo = pictures.Put("20261219_120000_7_3_1");
            OpenAlbum(7, new List<Picture> { new Picture { Pic = photo, Thumbnails = photo } });
            OpenFirstPicture();
            UICamera.Click(GameObject.Find(Album + "PhotoDetail/Widgets/Bottom/MyPhoto/ButtonHead"));
            ClientLoginTests.RunUntil(PictureInPicker);
            UICamera.Click(GameObject.Find(Clip + "Buttons/ConfirmButton"));
            UICamera.Click(GameObject.Find(Clip + "Buttons/ConfirmButton"));

            Assert.Equal("20261219_120000_7_0_1", Expect<CSSaveBusinessCardInfoMsg>().Info.HeadIconId);
            Assert.Equal(4, pictures.Posts);
        });
    }

    // The guild's icon: its button offers the album, whose picture clipped (OK) goes to the picture server and, as the guild's
    // icon, to the game server.
    [Fact]
    public void GuildIconClippedGoesToThePictureServerAndTheGuild()
    {
        PictureServer pictures = new PictureServer();
        try
        {
            GuildJobTests.AsLeader(server =>
            {
                UICamera.Click(GameObject.Find(Guild + "TeamPhotoS/Photo"));
                UICamera.Click(GameObject.Find(Guild + "PrePhotoPickerCtrl/FromAlbum"));
                ClientLoginTests.RunUntil(PictureInPicker);
                UICamera.Click(GameObject.Find(Clip + "Buttons/ConfirmButton"));

                Assert.True(pictures.Has(MatchRoomTests.Read<CSModifyNoticeMsg>(server).HeadIcon));
                PhotoPickerMgr.Instance.CloseUI();
            });
        }
        finally
        {
            pictures.Dispose();
        }
    }

    // Another's picture liked: the action goes to the server for the album's owner, and its OK counts the like on the picture.
    [Fact]
    public void LikedPictureCountsTheServersOk()
    {
        Signed(pictures =>
        {
            string photo = pictures.Put("20261219_120000_8_3_1");
            OpenAlbum(8, new List<Picture> { new Picture { Pic = photo, Thumbnails = photo } });
            OpenFirstPicture();
            UICamera.Click(GameObject.Find(Album + "PhotoDetail/Widgets/Top/LikeButton/Button"));

            CSPicActionMsg like = Expect<CSPicActionMsg>();
            Assert.Equal(PicAction.UP, like.Action);
            Assert.Equal(8, like.CharId);
            Receive(SCMessageType.SC_PIC_ACTION_RESULT_MSG, new SCPicActionResultMsg { Action = PicAction.UP, Pic = photo, State = 1 },
                () => GameObject.Find(Album + "PhotoDetail/Widgets/Top/LikeButton/InfoNumber/Label").GetComponent<UILabel>().text == "1");
        });
    }

    // The owner's picture deleted (Delete, its X, OK): the server's OK takes it out of the album and off the picture server.
    [Fact]
    public void DeletedPictureLeavesTheAlbumAndThePictureServer()
    {
        Signed(pictures =>
        {
            string photo = pictures.Put("20261219_120000_7_3_1");
            OpenAlbum(7, new List<Picture> { new Picture { Pic = photo, Thumbnails = photo } });
            UICamera.Click(GameObject.Find(Album + "PhotoAlbum/ButtonDel"));
            UICamera.Click(GameObject.Find(Album + "PhotoAlbum/PhotoList/Grid").GetComponentInChildren<PhotoAlbumSummary>().transform.Find("CloseButton").gameObject);
            ClientLoginTests.RunUntil(() => GameObject.Find(Root + "MessageBox(Clone)/Main/OKButton") != null);
            UICamera.Click(GameObject.Find(Root + "MessageBox(Clone)/Main/OKButton"));

            Assert.Equal(PicAction.DEL, Expect<CSPicActionMsg>().Action);
            Receive(SCMessageType.SC_PIC_ACTION_RESULT_MSG, new SCPicActionResultMsg { Action = PicAction.DEL, Pic = photo, State = 1 },
                () => PhotoAlbumMgr.Instance.PhotoCount == 0 && !pictures.Has(photo));
        });
    }

    // Another's album asked for while the player's own is open (his card's Photo album over it) shows his pictures only.
    [Fact]
    public void AlbumAskedForOverAnOpenAlbumShowsOnlyItsOwnersPictures()
    {
        Signed(pictures =>
        {
            string mine = pictures.Put("20261219_120000_7_3_5");
            OpenAlbum(7, new List<Picture> { new Picture { Pic = mine, Thumbnails = mine } });
            string his = pictures.Put("20261219_120000_8_3_5");
            OpenAlbum(8, new List<Picture> { new Picture { Pic = his, Thumbnails = his } });

            Assert.Equal(his, GameObject.Find(Album + "PhotoAlbum/PhotoList/Grid").GetComponentInChildren<PhotoAlbumSummary>().photoAlbumInfo.Pic);
        });
    }

    // A picture that could not be downloaded (not yet on the picture server) while its detail was open is downloaded when
    // asked for again: the album's thumbnail shows it after Back.
    [Fact]
    public void PictureThatFailedToDownloadIsDownloadedWhenAskedForAgain()
    {
        Signed(pictures =>
        {
            string photo = "20261219_120000_8_3_9";
            OpenAlbum(8, new List<Picture> { new Picture { Pic = photo, Thumbnails = photo } });
            OpenFirstPicture();
            ClientLoginTests.Frames(30);
            pictures.Put(photo);
            UICamera.Click(GameObject.Find(Album + "PhotoDetail/Widgets/Top/ReturnButton"));

            ClientLoginTests.RunUntil(() => GameObject.Find(Album + "PhotoAlbum/PhotoList/Grid").GetComponentInChildren<PhotoAlbumSummary>()
                .transform.Find("Thumbnail").GetComponent<UITexture>().mainTexture != null);
        });
    }

    // The player's album (or another's) opened over the lobby, with the pictures the server lists.
    static void OpenAlbum(long charId, List<Picture> listed)
    {
        RelationsJobTests.ToLobby();
        PhotoAlbumMgr.Instance.ShowPhotoAlbum(charId, true);
        Assert.Equal(charId, Expect<CSPicShowMsg>().CharId);
        Receive(SCMessageType.SC_PICTURES_MSG, new SCPicturesMsg { CharId = charId, CharName = "Dancer", Ps = listed, Total = listed.Count },
            () => GameObject.Find(Album + "PhotoAlbum/PhotoList/Grid").GetComponentsInChildren<PhotoAlbumSummary>().Length == listed.Count);
    }

    static void OpenFirstPicture()
    {
        UICamera.Click(GameObject.Find(Album + "PhotoAlbum/PhotoList/Grid").GetComponentInChildren<PhotoAlbumSummary>().gameObject);
        ClientLoginTests.RunUntil(() => GameObject.Find(Album + "PhotoDetail/Widgets") != null);
    }

    // The album's choice: the picker opens with the chosen picture, and OK confirms it.
    static void Pick()
    {
        UICamera.Click(GameObject.Find(Album + "PhotoAlbum/PrePhotoPicker/FromAlbum"));
        ClientLoginTests.RunUntil(PictureInPicker);
        UICamera.Click(GameObject.Find(Clip + "Buttons/ConfirmButton"));
    }

    static bool PictureInPicker()
    {
        GameObject photo = GameObject.Find(Clip + "ClipPanel/Photo");
        return photo != null && photo.GetComponent<UITexture>().mainTexture != null;
    }

    static Socket s_Server;

    static T Expect<T>() where T : Thrift.Protocol.TBase, new()
    {
        return MatchRoomTests.Read<T>(s_Server, 400);
    }

    static void Receive(short msgType, Thrift.Protocol.TBase msg, Func<bool> done)
    {
        MatchRoomTests.Send(s_Server, msgType, msg);
        ClientLoginTests.RunUntil(done);
    }

    // The job signed in once both table loads are done (as the login button waits for them), beside a picture server; the
    // album and picker closed after it.
    static void Signed(Action<PictureServer> job)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        PictureServer pictures = new PictureServer();
        try
        {
            s_Server = MatchRoomTests.SignIn(listener);
            ClientLoginTests.RunUntil(GlobalScriptInstanceMgr.Instance._DataLoader.IsSecondDataLoad);
            job(pictures);
        }
        finally
        {
            PhotoPickerMgr.Instance.CloseUI();
            PhotoAlbumMgr.Instance.CloseUI();
            ClientLoginTests.Frames(5);
            typeof(PhotoAlbumMgr).GetField("mInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            pictures.Dispose();
            MatchRoomTests.SignOut(listener);
        }
    }

    // The picture server on this machine (the server stand-in's Uploads), the upload and download settings pointed at it, and
    // a picture of the album's (GAME_PICTURE_FILE).
    class PictureServer : IDisposable
    {
        readonly HttpListener http = new HttpListener();
        readonly string url;
        readonly string file = Path.Combine(Application.temporaryCachePath, "PhotoJobTests.png");
        public int Posts;

        public PictureServer()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            http.Prefixes.Add(url + "/");
            http.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    try { context = http.GetContext(); } catch (Exception) { return; }
                    Posts += context.Request.HttpMethod == "POST" ? 1 : 0;
                    GameServer.Uploads.Serve(context);
                }
            }) { IsBackground = true }.Start();
            Directory.CreateDirectory(Application.temporaryCachePath);
            File.WriteAllBytes(file, new Texture2D(40, 30).EncodeToPNG());
            Environment.SetEnvironmentVariable("GAME_PICTURE_FILE", file);
            Environment.SetEnvironmentVariable("GAME_PICTURE_UPLOAD_URL", url);
            Environment.SetEnvironmentVariable("GAME_PICTURE_URL", url);
        }

        // Puts a picture on the server under that name, as an upload does; gives the name.
        public string Put(string name)
        {
            MultipartFormDataContent form = new MultipartFormDataContent();
            ByteArrayContent part = new ByteArrayContent(File.ReadAllBytes(file));
            part.Headers.TryAddWithoutValidation("Content-Type", "UserPicture");
            form.Add(part, "PictureData", name + ".bytes");
            using (HttpClient client = new HttpClient())
            {
                client.PostAsync(url + "/upload.do", form).Result.EnsureSuccessStatusCode();
            }
            return name;
        }

        public bool Has(string name)
        {
            using (HttpClient client = new HttpClient())
            {
                return client.GetAsync(url + "/UserUpload/UserPicture/" + name.Split('_')[0] + "/" + name + ".bytes").Result.IsSuccessStatusCode;
            }
        }

        public void Dispose()
        {
            http.Close();
            Environment.SetEnvironmentVariable("GAME_PICTURE_FILE", null);
            Environment.SetEnvironmentVariable("GAME_PICTURE_UPLOAD_URL", null);
            Environment.SetEnvironmentVariable("GAME_PICTURE_URL", null);
        }
    }
}
