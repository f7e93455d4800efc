/*
 * Builds a PaymentPlanListItem from one data row of a payment plan list by reading each column by
 * name.
 */
using CysaRio.Framework.Entities;
using System;
using System.Data;

namespace CysaRio.AlmeLio.Entities
{
    public static class DynamicListExtender
    {
        /// <summary>
        /// Each column is read with DataRow.Field&lt;T&gt;. A missing column throws
        /// ArgumentException. A DBNull in a value-type column such as IsEft, Term or DownPayment
        /// throws InvalidCastException, as does a stored type that does not match. A null Code or
        /// Description comes through as null.
        /// </summary>
        public static PaymentPlanListItem DataRowToPaymentPlanListItem(DataRow row)
        {
            return new PaymentPlanListItem
            {
                PaymentPlanListId = row.Field<int>("PaymentPlanListId"),
                ProgramId = row.Field<int>("ProgramId"),
                Code = row.Field<string>("Code"),
                Description = row.Field<string>("Description"),
                IsEft = row.Field<bool>("IsEft"),
                NumberOfPayments = row.Field<int>("NumberOfPayments"),
                FirstDueDays = row.Field<int>("FirstDueDays"),
                DownPayment = row.Field<decimal>("DownPayment"),
                DateAdded = row.Field<DateTime>("DateAdded"),
                LastModified = row.Field<DateTime>("LastModified"),
                IsPaidInFull = row.Field<bool>("IsPaidInFull"),
                Term = row.Field<int>("Term")
            };
        }
    }
}
