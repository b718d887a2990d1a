// Stands in for the game server's photo album part: the pictures a player uploaded (their names on the picture
// server, Uploads.cs, as the client names them), listed for the owner and for others, liked and disliked by
// others (the counts kept on the picture, a like also on the owner's card, its like total told to the owner), deleted
// by the owner; set as head icon on the owner's card.
using System.Collections.Generic;
using System.Linq;
using ZenmeTec;

namespace GameServer
{
    public partial class Player
    {
        /// <summary>The player's album, the newest picture first.</summary>
        public List<Picture> Photos = new List<Picture>();
    }

    public partial class Server
    {
        static void OnCSPicUploadMsg(Client client, CSPicUploadMsg msg)
        {
            Picture picture = new Picture { Pic = msg.Pic, Thumbnails = msg.Thumbnails, UpCount = 0, DownCount = 0 };
            client.Player.Photos.Insert(0, picture);
            client.Send(new SCPicUploadOkMsg { Pic = picture });
        }

        static void OnCSPicShowMsg(Client client, CSPicShowMsg msg)
        {
            Player player = FindPlayer(msg.CharId);
            SCPicturesMsg answer = new SCPicturesMsg();
            answer.CharId = msg.CharId;
            answer.CharName = player == null ? string.Empty : player.Info.Name;
            answer.Ps = new List<Picture>();
            if (player != null)
            {
                answer.Ps = player.Photos.Skip(msg.StartIndex).Take(msg.EndIndex - msg.StartIndex).ToList();
                answer.Total = player.Photos.Count;
            }
            client.Send(answer);
        }

        // State 1: done; 0: no such picture, or a delete or head icon by another than the owner.
        static void OnCSPicActionMsg(Client client, CSPicActionMsg msg)
        {
            Player owner = FindPlayer(msg.CharId);
            Picture picture = owner == null ? null : owner.Photos.Find(p => p.Pic == msg.Pic);
            bool own = owner == client.Player;
            int state = picture == null || (!own && (msg.Action == PicAction.DEL || msg.Action == PicAction.HEAD)) ? 0 : 1;
            if (state == 1)
            {
                switch (msg.Action)
                {
                    case PicAction.UP:
                        picture.UpCount++;
                        owner.Card.PraiseTotal++;
                        SendToPlayer(owner, new SCUpdateCharPropertyMsg { Praise = owner.Card.PraiseTotal });
                        break;
                    case PicAction.DOWN:
                        picture.DownCount++;
                        break;
                    case PicAction.DEL:
                        owner.Photos.Remove(picture);
                        break;
                    case PicAction.HEAD:
                        owner.Info.HeadIconId = picture.Pic;
                        break;
                }
            }
            client.Send(new SCPicActionResultMsg { Action = msg.Action, Pic = msg.Pic, State = state });
        }
    }
}
