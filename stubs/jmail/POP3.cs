// Stand-in for the w3 JMail COM component (jmail.POP3): only the members MainBF uses,
// handing the work on to MailKit's Pop3Client. Messages are numbered from 1, as in JMail.
using MailKit.Net.Pop3;
using MailKit.Security;

namespace jmail
{
    public class POP3
    {
        private readonly Pop3Client client = new Pop3Client();

        public POP3()
        {
            Messages = new Messages(client);
        }

        public Messages Messages { get; private set; }

        public int Count
        {
            get { return client.Count; }
        }

        public void Connect(string user, string pwd, string server, int port)
        {
            client.Connect(server, port, SecureSocketOptions.Auto);
            client.Authenticate(user, pwd);
        }

        public string GetMessageUID(int i)
        {
            return client.GetMessageUid(i - 1);
        }

        /// <summary>
        /// Quits the session; does nothing when not connected.
        /// </summary>
        public void Disconnect()
        {
            if (client.IsConnected) client.Disconnect(true);
        }
    }

    public class POP3Class : POP3
    {
    }

    public class Messages
    {
        private readonly Pop3Client client;

        internal Messages(Pop3Client client)
        {
            this.client = client;
        }

        public Message this[int i]
        {
            get { return new Message(client.GetMessage(i - 1), client.GetMessageSize(i - 1)); }
        }
    }
}
