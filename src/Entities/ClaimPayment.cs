/*
 * Records one amount paid on a claim, linked by ClaimId, with its disposition, claim type,
 * soft-delete flag and timestamps.
 */
using CysaRio.Framework.Entities;
using System;

namespace CysaRio.AlmeLio.Entities
{
    public class ClaimPayment : IClaimPayment
    {
        public virtual int ClaimPaymentId { get; set; }
        public virtual int ClaimId { get; set; }
        /// <summary>
        /// Decimal keeps currency amounts exact, without binary rounding.
        /// </summary>
        public virtual decimal AmountPaid { get; set; }
        public virtual string Disposition { get; set; }
        public virtual string ClaimType { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual string Uuid { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }

    }
}
