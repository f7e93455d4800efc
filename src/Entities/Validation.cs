/*
 * Records one rule result on a quote: the rule name, field and error message for a subject in a
 * given scope, whether it was approved, when and by whom, and a soft-delete flag.
 */
using System;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class Validation : IValidation
    {
        public virtual int ValidationId { get; set; }
        public virtual int QuoteId { get; set; }
        public virtual int Scope { get; set; }
        public virtual int SubjectId { get; set; }
        public virtual bool IsApproved { get; set; }
        /// <summary>
        /// Not nullable, so an unapproved validation holds DateTime.MinValue unless it is set.
        /// </summary>
        public virtual DateTime DateApproved { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual string RuleName { get; set; }
        public virtual string ErrorMessage { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual string Field { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }
    }
}
