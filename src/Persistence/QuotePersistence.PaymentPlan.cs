/*
 * Builds one payment plan from a data row, taking the object from the service locator and copying
 * each column that is present and non-null onto the property of the same name.
 */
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
        /// <summary>
        /// Virtual, so a derived persistence class can change how a row becomes a plan.
        /// </summary>
        public virtual IPaymentPlan BuildPaymentPlan(DataRow row)
        {
            // The dynamic view lets each column be read by member name, and each read sits behind
            // an IsNullOrMissing check on that name, so an absent or null column is skipped rather
            // than cast.
            dynamic d = row.AsDynamic();
            // The instance is resolved, not constructed, so any property whose column is skipped
            // keeps whatever value the registered implementation starts with.
            var plan = ServiceLocator.Instance().GetService<IPaymentPlan>();
            if (!row.IsNullOrMissing("PaymentPlanId")) plan.PaymentPlanId = (int)d.PaymentPlanId;
            if (!row.IsNullOrMissing("QuoteId")) plan.QuoteId = (int)d.QuoteId;
            if (!row.IsNullOrMissing("PaymentPlanListId")) plan.PaymentPlanListId = (int)d.PaymentPlanListId;
            if (!row.IsNullOrMissing("DownPaymentAmount")) plan.DownPaymentAmount = (decimal)d.DownPaymentAmount;
            if (!row.IsNullOrMissing("MonthlyPayment")) plan.MonthlyPayment = (decimal)d.MonthlyPayment;
            if (!row.IsNullOrMissing("NumberOfPayments")) plan.NumberOfPayments = (int)d.NumberOfPayments;
            if (!row.IsNullOrMissing("TotalPremium")) plan.TotalPremium = (decimal)d.TotalPremium;
            if (!row.IsNullOrMissing("TotalFees")) plan.TotalFees = (decimal)d.TotalFees;
            if (!row.IsNullOrMissing("IsDeleted")) plan.IsDeleted = (bool)d.IsDeleted;
            if (!row.IsNullOrMissing("DateAdded")) plan.DateAdded = (DateTime)d.DateAdded;
            if (!row.IsNullOrMissing("LastModified")) plan.LastModified = (DateTime)d.LastModified;
            if (!row.IsNullOrMissing("IsEft")) plan.IsEft = (bool)d.IsEft;
            if (!row.IsNullOrMissing("DownPaymentId")) plan.DownPaymentId = (int)d.DownPaymentId;
            if (!row.IsNullOrMissing("PlanDescription")) plan.PlanDescription = (string)d.PlanDescription;
            return plan;
        }
    }
}
