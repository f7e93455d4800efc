/*
 * Holds one additional driver's identity, violation list, license and record keys for a quote, and
 * computes that driver's age from the stored birth date.
 */
using CysaRio.Framework.Entities;
using System;
using System.Collections.Generic;

namespace CysaRio.AlmeLio.Entities
{
    public class AdditionalDriver : IAdditionalDriver
    {
        public string Action { get; set; }
        public string Match { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Suffix { get; set; }

        public DateTime DateOfBirth { get; set; }

        public virtual List<IViolation> Violations { get; set; }
        public string Gender { get; set; }
        public string TaxId { get; set; }
        public int QuoteId { get; set; }
        public int AdditionalDriverId { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime DateAdded { get; set; }
        public DateTime LastModified { get; set; }
        public virtual ILicense LicenseInfo { get; set; }

        /// <summary>
        /// Returns elapsed time, not whole years: a DateOfBirth of 2000-01-01 with atDay 2020-01-01
        /// gives 7305 days, and callers convert it. An unset birth date (DateTime.MinValue) returns
        /// TimeSpan.Zero. Without atDay, DateTime.Today is used, which is today's local date at
        /// midnight.
        /// </summary>
        public TimeSpan Age(DateTime? atDay = null)
        {
            if (this.DateOfBirth == DateTime.MinValue)
            {
                return TimeSpan.Zero;
            }

            DateTime at = (atDay != null) ? (DateTime)atDay : DateTime.Today;
            return at.Subtract(this.DateOfBirth);
        }
    }
}
