/*
 * Describes one generated document for a quote: its name, creation date, print status, language,
 * viewing and electronic-display flags and business purpose, plus Diamond form, policy and image
 * numbers.
 */
using CysaRio.Framework.Entities;
using System;

namespace CysaRio.AlmeLio.Entities
{
    public class Document : IDocument
    {
        public virtual int DocumentId { get; set; }
        public virtual string UuId { get; set; }
        public virtual string Name { get; set; }
        public virtual DateTime CreatedDate { get; set; }
        public virtual string PrintStatus { get; set; }
        public virtual string Language { get; set; }
        public virtual bool IsViewed { get; set; }
        public virtual bool IsElectronicDocumentDisplay { get; set; }
        public virtual string BusinessPurpose { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual int QuoteId { get; set; }
        /// <summary>
        /// The three Diamond members are not virtual, unlike the rest of the class.
        /// </summary>
        public string DiamondFormNumber { get; set; }
        public int DiamondPolicyId { get; set; }
        public int DiamondPolicyImageNumber { get; set; }
    }
}
