// Stands in for the game server (part social): where the players are. The card keeps the place and position a
// client reports (CSUpdateGeoInfoMsg), so every card the server sends shows it; the nearby search lists the
// players with a position, nearest to the asker first. See Server.cs.
using System.Collections.Generic;
using System.Linq;
using ZenmeTec;

namespace GameServer
{
    public partial class Server
    {
        // The client's located place (city) and position, sent while its card is open.
        static void OnCSUpdateGeoInfoMsg(Client client, CSUpdateGeoInfoMsg msg)
        {
            BusinessCardInfo card = client.Player.Card;
            card.Location = msg.Location ?? string.Empty;
            card.Latitude = msg.Latitude;
            card.Longitude = msg.Longitude;
            card.isValidLocation = true;
        }

        // One page (StartIndex, PageSize) of the other players who have a position, nearest first (when the asker has one).
        static void OnCSNearQueryCharacterMsg(Client client, CSNearQueryCharacterMsg msg)
        {
            BusinessCardInfo mine = client.Player.Card;
            IEnumerable<Player> near = Players.Where(p => p != client.Player && p.Card.isValidLocation);
            if (mine.isValidLocation)
            {
                near = near.OrderBy(p => MathUtility.CalculateDistance(mine.Latitude, mine.Longitude, p.Card.Latitude, p.Card.Longitude));
            }
            SCNearCharacterMsg answer = new SCNearCharacterMsg();
            answer.CharInfos = near.Skip(msg.StartIndex).Take(msg.PageSize).Select(FriendCard).ToList();
            client.Send(answer);
        }
    }
}
