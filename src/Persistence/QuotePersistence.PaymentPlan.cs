using System;
using System.Data;
using CysaRio.Helpers;
using CysaRio.Framework.Entities;
using CysaRio.Framework;
using CysaRio.Framework.Persistence;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        public virtual IPaymentPlan BuildPaymentPlan(DataRow row)
        {
            dynamic d = row.AsDynamic();
            var o = ServiceLocator.Instance().GetService<IPaymentPlan>();
            if (!row.IsNullOrMissing("PaymentPlanId")) o.PaymentPlanId = (int)d.PaymentPlanId;
            if (!row.IsNullOrMissing("QuoteId")) o.QuoteId = (int)d.QuoteId;
            if (!row.IsNullOrMissing("PaymentPlanListId")) o.PaymentPlanListId = (int)d.PaymentPlanListId;
            if (!row.IsNullOrMissing("DownPaymentAmount")) o.DownPaymentAmount = (decimal)d.DownPaymentAmount;
            if (!row.IsNullOrMissing("MonthlyPayment")) o.MonthlyPayment = (decimal)d.MonthlyPayment;
            if (!row.IsNullOrMissing("NumberOfPayments")) o.NumberOfPayments = (int)d.NumberOfPayments;
            if (!row.IsNullOrMissing("TotalPremium")) o.TotalPremium = (decimal)d.TotalPremium;
            if (!row.IsNullOrMissing("TotalFees")) o.TotalFees = (decimal)d.TotalFees;
            if (!row.IsNullOrMissing("IsDeleted")) o.IsDeleted = (bool)d.IsDeleted;
            if (!row.IsNullOrMissing("DateAdded")) o.DateAdded = (DateTime)d.DateAdded;
            if (!row.IsNullOrMissing("LastModified")) o.LastModified = (DateTime)d.LastModified;
            if (!row.IsNullOrMissing("IsEft")) o.IsEft = (bool)d.IsEft;
            if (!row.IsNullOrMissing("DownPaymentId")) o.DownPaymentId = (int)d.DownPaymentId;
            if (!row.IsNullOrMissing("PlanDescription")) o.PlanDescription = (string)d.PlanDescription;
            return o;
        }
    }
}
