/*
 * Describes one payment plan that a program offers, with down payment, payment count, first due
 * days, term and whether it is paid in full or by EFT. It implements no interface and holds no
 * logic.
 */
using System;

namespace CysaRio.AlmeLio.Entities
{
    public class PaymentPlanListItem
    {
        public virtual int PaymentPlanListId { get; set; }
        public virtual int ProgramId { get; set; }
        public virtual string Code { get; set; }
        public virtual string Description { get; set; }
        public virtual bool IsEft { get; set; }
        public virtual int NumberOfPayments { get; set; }
        public virtual int FirstDueDays { get; set; }
        public virtual decimal DownPayment { get; set; }                
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }
        public virtual bool IsPaidInFull { get; set; }
        public virtual int Term { get; set; }        
    }
}
