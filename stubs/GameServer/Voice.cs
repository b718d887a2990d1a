// Stands in for the game server's voice part: friends' voice mail. A conversation is the mail between two
// players, each mail the sender, the time and the clip's key (the clip itself lies on the upload server);
// the receiver, if online, is told the conversations at once, as at sign-in, and asks for each one's mail.
using System;
using System.Collections.Generic;
using ZenmeTec;

namespace GameServer
{
    public partial class Server
    {
        class Conversation
        {
            public long Id;
            public long[] Members;
            public List<(long from, int time, string key)> Mails = new List<(long, int, string)>();
        }

        static readonly List<Conversation> Conversations = new List<Conversation>();

        static void OnCSSendVoiceMailMsg(Client client, CSSendVoiceMailMsg msg)
        {
            long from = client.Player.Info.CharId;
            Player target = FindPlayer(msg.CharId);
            if (target == null || msg.CharId == from || string.IsNullOrEmpty(msg.VoiceKey))
            {
                client.Send(new SCSendVoiceMailResultMsg { Result = 1 });
                return;
            }
            Conversation conversation = Conversations.Find(c => Array.IndexOf(c.Members, from) >= 0 && Array.IndexOf(c.Members, msg.CharId) >= 0);
            if (conversation == null)
            {
                conversation = new Conversation { Id = Conversations.Count + 1, Members = new[] { from, msg.CharId } };
                Conversations.Add(conversation);
            }
            conversation.Mails.Add((from, (int)new DateTimeOffset(Clock()).ToUnixTimeSeconds(), msg.VoiceKey));
            client.Send(new SCSendVoiceMailResultMsg { Result = 0 });
            Client targetClient = Online(msg.CharId);
            if (targetClient != null)
            {
                OnCSQueryConversationListMsg(targetClient, new CSQueryConversationListMsg());
            }
        }

        // The player's conversations that hold mail.
        static void OnCSQueryConversationListMsg(Client client, CSQueryConversationListMsg msg)
        {
            List<long> ids = Conversations.FindAll(c => Array.IndexOf(c.Members, client.Player.Info.CharId) >= 0).ConvertAll(c => c.Id);
            client.Send(new SCConversationListMsg { ConIds = ids });
        }

        // A conversation's mail, one list for each of its senders.
        static void OnCSQueryVoiceMailListMsg(Client client, CSQueryVoiceMailListMsg msg)
        {
            Conversation conversation = Conversations.Find(c => c.Id == msg.ConId && Array.IndexOf(c.Members, client.Player.Info.CharId) >= 0);
            foreach (long sender in conversation == null ? new long[0] : conversation.Members)
            {
                var mails = conversation.Mails.FindAll(m => m.from == sender);
                client.Send(new SCVoiceMailListMsg
                {
                    CharId = sender, ConId = conversation.Id,
                    TimeStamps = mails.ConvertAll(m => m.time), VoiceKeys = mails.ConvertAll(m => m.key)
                });
            }
        }
    }
}
