/*
 * Holds one priced coverage line, tied to a quote and a vehicle by id, with code, limit and scope
 * ids, option and calculation text, and current, initial and changed premium amounts.
 */
using CysaRio.Framework.Entities;
using System;

namespace CysaRio.AlmeLio.Entities
{
    public class Coverage : ICoverage
    {
        public virtual int CoverageId { get; set; }
        public virtual int QuoteId { get; set; }
        public virtual int VehicleId { get; set; }
        public virtual int CoverageCodeId { get; set; }
        public virtual int CoverageLimitId { get; set; }
        public virtual int CoverageReference { get; set; }
        public virtual string CoverageOptions { get; set; }
        public virtual decimal Premium { get; set; }
        public virtual string Calculation { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }
        public virtual int CoverageScopeId { get; set; }
        /// <summary>
        /// PremiumChange and InitialPremium are stored apart from Premium, and nothing here keeps
        /// the three consistent, so code that sets one must update the others.
        /// </summary>
        public virtual decimal PremiumChange { get; set; }
        public virtual decimal InitialPremium { get; set; }
    }
}
