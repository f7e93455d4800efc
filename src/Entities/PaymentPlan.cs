/*
 * Holds the payment plan chosen for a quote: down payment, monthly amount, payment count, premium
 * and fee totals, and its installments. It derives nothing itself, so the totals are never checked
 * against the installments.
 */
using System;
using System.Collections.Generic;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class PaymentPlan : IPaymentPlan
    {
        public virtual int PaymentPlanId { get; set; }
        public virtual int QuoteId { get; set; }
        public virtual int PaymentPlanListId { get; set; }
        public virtual decimal DownPaymentAmount { get; set; }
        public virtual decimal MonthlyPayment { get; set; }
        public virtual int NumberOfPayments { get; set; }
        public virtual decimal TotalPremium { get; set; }
        public virtual decimal TotalFees { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual bool IsEft { get; set; }
        public virtual int DownPaymentId { get; set; }
        /// <summary>
        /// The class has no constructor, so this list is null until a caller assigns it.
        /// </summary>
        public virtual List<IInstallment> Installments { get; set; }       
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }
        public virtual string PlanDescription { get; set; }       
    }
}
