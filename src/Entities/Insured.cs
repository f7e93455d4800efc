/*
 * Holds one insured person on a quote as settable virtual properties for name, contact, identity
 * and audit data. Age measures the time from DateOfBirth to a given day, or to today when no day
 * is given.
 */
using System;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class Insured : IInsured, IPerson
    {
        public virtual int InsuredId { get; set; }
        public virtual int QuoteId { get; set; }
        public virtual string FirstName { get; set; }
        public virtual string MiddleName { get; set; }
        public virtual string LastName { get; set; }
        public virtual string Suffix { get; set; }

        public virtual string CellPhone { get; set; }
        public virtual string HomePhone { get; set; }
        public virtual string WorkPhone { get; set; }
        public virtual string WorkExtension { get; set; }
        public virtual string Email { get; set; }

        public virtual int CustomerId { get; set; }

        /// <summary>
        /// Typed as an int, not as an address object; nothing in this class resolves it to address
        /// fields.
        /// </summary>
        public virtual int MailingAddress { get; set; }

        public virtual int InsuredTypeId { get; set; }

        public virtual bool IsDeleted { get; set; }

        public virtual string Uuid { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }
        public virtual string Title { get; set; }
        public virtual DateTime DateOfBirth { get; set; }
        public virtual string Gender { get; set; }       

        public virtual string TaxId {  get; set; }        

        /// <summary>
        /// Returns elapsed time, not whole years: a birth 30 days before atDay gives a span of 30
        /// days. A null atDay means DateTime.Today, so the result changes daily, and a DateOfBirth
        /// after atDay gives a negative span.
        /// </summary>
        public virtual TimeSpan Age(DateTime? atDay = null)
        {
            // An unset DateOfBirth still holds DateTime.MinValue, so it yields zero instead of a
            // span of about two thousand years.
            if (DateOfBirth == DateTime.MinValue) { return TimeSpan.Zero; }

            return (atDay ?? DateTime.Today).Subtract(DateOfBirth);
        }
    }
}
