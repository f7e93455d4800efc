/*
 * Records one modifier on a quote as a type, a scope and an integer reference, with soft delete
 * and timestamps. No code in this class gives meaning to the scope or reference values.
 */
using System;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class Modifier : IModifier
    {
        public virtual int ModifierId { get; set; }
        public virtual int QuoteId { get; set; }
        public virtual int ModifierTypeId { get; set; }
        public virtual int ModifierScopeId { get; set; }
        public virtual int ModifierReference { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }        
    }
}
