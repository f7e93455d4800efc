/*
 * Gathers billing figures, due dates, recorded payments and scheduled installments into one
 * summary object.
 */
using CysaRio.Framework.Entities;
using System;
using System.Collections.Generic;

namespace CysaRio.AlmeLio.Entities
{
    public class BillingSummary : IBillingSummary
    {
        /// <summary>
        /// The getter only exposes the field created at construction, so Payments is never null;
        /// callers add to it rather than replace it.
        /// </summary>
        public List<IPayment> Payments
        {
            get { return payments; }
        }

        public decimal NextPaymentAmount { get; set; }
        public DateTime NextPaymentDueDate { get; set; }
        public decimal PaidToDate { get; set; }
        public decimal AmountToReinstate { get; set; }
        public decimal AmountToRenew { get; set; }
        public decimal Balance { get; set; }
        public DateTime DueDate { get; set; }


        readonly List<IPayment> payments = new List<IPayment>();


        /// <summary>
        /// Unlike Payments, this list has a setter and no initializer, so it stays null until it is
        /// assigned.
        /// </summary>
        public List<IPayment> ScheduledInstallments { get; set; }

      
    }
}
