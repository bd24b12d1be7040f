// Stand-in for the w3 JMail COM component (jmail.Attachments, jmail.Attachment): only the members MainBF uses,
// over MimeKit's attachment parts. Attachments are numbered from 0, as in JMail.
using System.Collections.Generic;
using System.IO;
using MimeKit;

namespace jmail
{
    public class Attachments
    {
        private readonly IList<Attachment> list;

        internal Attachments(IList<Attachment> list)
        {
            this.list = list;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public Attachment this[int i]
        {
            get { return list[i]; }
        }
    }

    public class Attachment
    {
        private readonly MimeEntity entity;

        internal Attachment(MimeEntity entity)
        {
            this.entity = entity;
        }

        public string Name
        {
            get { return entity.ContentDisposition?.FileName ?? entity.ContentType.Name ?? "attachment"; }
        }

        /// <summary>
        /// The decoded content's size in bytes.
        /// </summary>
        public int Size
        {
            get { using (MemoryStream s = new MemoryStream()) { WriteTo(s); return (int)s.Length; } }
        }

        public void SaveToFile(string path)
        {
            using (FileStream s = File.Create(path)) WriteTo(s);
        }

        private void WriteTo(Stream s)
        {
            MimePart part = entity as MimePart;
            if (part != null) part.Content.DecodeTo(s);
            else ((MessagePart)entity).Message.WriteTo(s);
        }
    }
}
