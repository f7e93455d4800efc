/*
 * Represents an underwriting flag raised on a quote, scoped and referenced by integers, which can
 * be cleared by someone, kept private or marked as a hard stop. Initialize sets the descriptive
 * fields in one call.
 */
using System;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class UnderwritingFlag : IUnderwritingFlag
    {
        public virtual int UnderwritingFlagId { get; set; }
        public virtual int FlagListId { get; set; }
        public virtual int QuoteId { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }        
        public virtual int FlagScopeId { get; set; }
        public virtual int FlagReference { get; set; }
        public virtual bool IsCleared { get; set; }
        public virtual string ClearedBy { get; set; }
        public virtual DateTime DateCleared { get; set; }        
        public virtual bool HardStop { get; set; }
        public virtual bool IsPrivate { get; set; }
        public virtual string FlagDescription { get; set; }

        /// <summary>
        /// Sets only the description, scope, reference and HardStop; FlagListId, QuoteId and the
        /// clearing fields keep their values. HardStop is the inverse of approvable, so passing
        /// false makes a hard stop.
        /// </summary>
        public void Initialize(string description, int scopeId, int reference, bool approvable)
        {
            FlagDescription = description;
            FlagScopeId = scopeId;
            FlagReference = reference;
            HardStop = !approvable;
        }
    }
}
