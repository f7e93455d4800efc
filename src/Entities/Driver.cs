/*
 * Models a rated driver on a quote: identity, marital, relationship and occupation ids, experience
 * counts, license, discount and exclusion flags, lists of violations, occupations and metadata,
 * and employer details, plus an age calculation.
 */
using CysaRio.Framework.Entities;
using System;
using System.Collections.Generic;

namespace CysaRio.AlmeLio.Entities
{
    public class Driver : IDriver
    {
        public virtual int DriverId { get; set; }

        public virtual int QuoteId { get; set; }

        public virtual int DriverNumber { get; set; }

        public virtual string FirstName { get; set; }

        public virtual string MiddleName { get; set; }

        public virtual string LastName { get; set; }

        public virtual string Suffix { get; set; }

        /// <summary>
        /// An unset birth date stays DateTime.MinValue, which Age treats as unknown and turns into
        /// a zero span.
        /// </summary>
        public virtual DateTime DateOfBirth { get; set; }

        public virtual string Gender { get; set; }

        public virtual int MaritalStatusId { get; set; }

        public virtual int RelationshipId { get; set; }

        public virtual bool IsExcluded { get; set; }

        public virtual bool IsDeleted { get; set; }

        public virtual string Uuid { get; set; }

        public virtual int OccupationalStatusId { get; set; }

        public virtual bool SR22Requested { get; set; }

        public virtual int USExperience { get; set; }

        public virtual int IntlExperience { get; set; }

        public virtual ILicense LicenseInfo { get; set; }

        public virtual DateTime DateAdded { get; set; }

        public virtual DateTime LastModified { get; set; }

        /// <summary>
        /// The certificate and training completion dates cannot be null, so a missing date reads as
        /// DateTime.MinValue.
        /// </summary>
        public virtual DateTime MatureDriverCourseCertificate { get; set; }

        public virtual string Title { get; set; }

        public virtual string TaxId { get; set; }

        public virtual int MVRStatusId { get; set; }

        public virtual bool IsDistantStudent { get; set; }

        public virtual bool IsGoodDriver { get; set; }

        public virtual bool IsGoodStudent { get; set; }

        public virtual bool IsTrainingCredit { get; set; }

        public virtual DateTime TrainingCompletionDate { get; set; }

        /// <summary>
        /// Violations, Occupations and MetaData have no initializer and are null until they are
        /// assigned.
        /// </summary>
        public virtual List<IViolation> Violations { get; set; }

        public virtual List<IOccupation> Occupations { get; set; }

        public virtual List<IMetaData> MetaData { get; set; }

        /// <summary>
        /// Returns a TimeSpan, not whole years: born 2000-03-01 with atDay 2018-03-01 gives 6574
        /// days, because four leap days fall in that span. When atDay is omitted, DateTime.Today
        /// (local midnight) is used. A MinValue birth date returns TimeSpan.Zero.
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

        /// <summary>
        /// The employer fields are flat, non-virtual strings rather than an address object.
        /// </summary>
        public string EmployerName { get; set; }
        public string EmployerAddress { get; set; }
        public string EmployerCity { get; set; }
        public string EmployerState { get; set; }
        public string EmployerPostalCode { get; set; }
    }
}
