/*
 * A plain data record for one driver's license, linked by DriverId, with domestic and
 * international licensing dates and month counts kept as separate fields and a soft-delete flag.
 */
using System;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class License : ILicense
    {
        public virtual int LicenseId { get; set; }
        public virtual int DriverId { get; set; }
        public virtual int LicenseTypeId { get; set; }
        public virtual string LicenseState { get; set; }
        public virtual int LicenseStatusId { get; set; }
        public virtual int MVRStatusId { get; set; }
        public virtual string VerifiedHash { get; set; }
        /// <summary>
        /// The two dates are nullable but the month counts are plain ints, so an unknown date reads
        /// as null while an unknown count reads as zero.
        /// </summary>
        public virtual DateTime? DateLicensed { get; set; }
        public virtual DateTime? IntDateLicensed { get; set; }
        public virtual int MonthsLicensed { get; set; }
        public virtual int MonthsLicensedInternationally { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }

        public virtual int LicenseIdentifier { get; set; }
        public virtual string LicenseNumber { get; set; }
    }
}
