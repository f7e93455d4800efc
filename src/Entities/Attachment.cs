/*
 * Describes one file attached to a quote: its name, size, URL, linking ids, soft-delete flag and
 * timestamps.
 */
using CysaRio.Framework.Entities;
using System;

namespace CysaRio.AlmeLio.Entities
{
    public class Attachment : IAttachment
    {
        public int AttachmentId { get; set; }

        public int DiamondAttachmentId { get; set; }

        public int QuoteId { get; set; }

        public string FileName { get; set; }

        public long FileSize { get; set; }

        public string Url { get; set; }

        public DateTime DateAdded { get; set; }

        public DateTime LastModified { get; set; }

        public bool IsDeleted { get; set; }
    }
}
