/*
 * Records one named fee amount charged on an installment, linked by InstallmentId, with a
 * soft-delete flag and timestamps.
 */
using CysaRio.Framework.Entities;
using System;

namespace CysaRio.AlmeLio.Entities
{
    public class Fee : IFee
    {
        public virtual int FeeId { get; set; }
        public virtual int InstallmentId { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual string Description { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }

    }
}
