// Stands in for the game server's database: what this run's clients did, kept in memory. Each part
// adds its own fields to Player (partial) in its own file.
using System.Collections.Generic;
using ZenmeTec;

namespace GameServer
{
    /// <summary>An account: its name, password and its player once it made one.</summary>
    public class Account
    {
        static int made;
        /// <summary>The account's number, its player's account id.</summary>
        public readonly int Id = ++made;
        public string Name;
        public string Password;
        public Player Player;
    }

    /// <summary>A player: the user info the client is sent, and what each part keeps of it.</summary>
    public partial class Player
    {
        public SCUserInfoMsg Info = new SCUserInfoMsg();
        /// <summary>The items in the player's bag and the avatar parts worn (shared by the parts).</summary>
        public List<BaseItemInfo> Bag = new List<BaseItemInfo>();
        public List<AvatarItemInfo> Body = new List<AvatarItemInfo>();
    }

    public partial class Server
    {
        public static readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
        public static readonly List<Player> Players = new List<Player>();

        /// <summary>The player of that name, or null.</summary>
        public static Player FindPlayer(string name)
        {
            return Players.Find(p => p.Info.Name == name);
        }

        /// <summary>The player of that id, or null.</summary>
        public static Player FindPlayer(long charId)
        {
            return Players.Find(p => p.Info.CharId == charId);
        }
    }
}
