/*
 * Describes one person named on a claim, with driver number, license, personal details and a
 * soft-delete flag, and computes that person's age.
 */
using CysaRio.Framework.Entities;
using System;

namespace CysaRio.AlmeLio.Entities
{
    public class Claimant : IClaimant
    {
        public virtual int ClaimantId { get; set; }
        public virtual int ClaimId { get; set; }
        public virtual string Uuid { get; set; }
        public virtual int DriverNumber { get; set; }
        public virtual string DriverAction { get; set; }
        public virtual ILicense LicenseInfo { get; set; }
        public virtual DateTime DateAded { get; set; }
        public virtual DateTime LastModified { get; set; }
        public virtual string Title { get; set; }
        public virtual string FirstName { get; set; }
        public virtual string MiddleName { get; set; }
        public virtual string LastName { get; set; }
        public virtual string Suffix { get; set; }
        public virtual DateTime DateOfBirth { get; set; }
        public virtual string Gender { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual string TaxId { get; set; }

        /// <summary>
        /// Follows the same age rule as the driver types: an unset (MinValue) birth date gives
        /// TimeSpan.Zero, and otherwise DateOfBirth is subtracted from atDay or today. For example,
        /// born 1990-06-15 with atDay 1990-06-25 gives 10 days. The method is virtual, so a derived
        /// type can replace it.
        /// </summary>
        public virtual TimeSpan Age(DateTime? atDay = null)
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
