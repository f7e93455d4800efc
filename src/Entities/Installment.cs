/*
 * Represents one numbered payment due under a payment plan, with its due date, charged premium,
 * amount paid and list of fees.
 */
using CysaRio.Framework.Entities;
using System;
using System.Collections.Generic;

namespace CysaRio.AlmeLio.Entities
{
    public class Installment : IInstallment
    {
        public virtual int InstallmentId { get; set; }
        public virtual int PaymentPlanId { get; set; }
        public virtual int Number { get; set; }
        public virtual DateTime DueDate { get; set; }
        public virtual decimal ChargedPremium { get; set; }
        public virtual decimal Paid { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }
        /// <summary>
        /// Fees is null until it is assigned; each Fee points back through its InstallmentId.
        /// </summary>
        public virtual List<IFee> Fees { get; set; }

    }
}
