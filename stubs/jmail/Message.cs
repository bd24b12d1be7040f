// Stand-in for the w3 JMail COM component (jmail.Message): only the members MainBF uses,
// read from a MimeKit MimeMessage. Charset, Encoding and ISOEncodeHeaders are kept but change nothing.
using System.Linq;
using MimeKit;

namespace jmail
{
    public class Message
    {
        private readonly MimeMessage message;
        private readonly int size;

        internal Message(MimeMessage message, int size)
        {
            this.message = message;
            this.size = size;
        }

        public string Charset { get; set; }
        public string Encoding { get; set; }
        public bool ISOEncodeHeaders { get; set; }

        public Attachments Attachments
        {
            get { return new Attachments(message.Attachments.Select(a => new Attachment(a)).ToList()); }
        }

        public string HTMLBody
        {
            get { return message.HtmlBody; }
        }

        public string Body
        {
            get { return message.TextBody; }
        }

        public string Subject
        {
            get { return message.Subject; }
        }

        public string FromName
        {
            get { MailboxAddress from = message.From.Mailboxes.FirstOrDefault(); return from == null ? null : from.Name; }
        }

        /// <summary>
        /// 1 (highest) to 5 (lowest), 3 when the message names none.
        /// </summary>
        public int Priority
        {
            get { return (int)message.XPriority; }
        }

        /// <summary>
        /// The message's size in bytes on the server.
        /// </summary>
        public int Size
        {
            get { return size; }
        }
    }
}
