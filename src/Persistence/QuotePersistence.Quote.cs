/*
 * Maps one database row onto a quote object obtained from the service locator, copying each column
 * only when the row has it and it holds a value. Columns that are absent or null leave the
 * matching property as the resolved instance already had it, so the same method serves queries
 * that return only some columns. Three date columns are shifted with ToProgramTime, using the
 * program id read earlier in the same method.
 */
using System;
using System.Data;
using CysaRio.Framework;
using CysaRio.Framework.Persistence;
using CysaRio.Helpers;
using CysaRio.Framework.Entities;
using static System.Data.DataRowExtensions;
using CysaRio.Framework.Extensions;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        /// <summary>
        /// Virtual, so a derived persistence class can replace or extend this mapping.
        /// </summary>
        public virtual IQuote BuildQuote(DataRow row)
        {
            // The quote comes from the locator rather than a constructor, so its concrete type is
            // whatever is registered for IQuote.
            var quote = ServiceLocator.Instance().GetService<IQuote>();
            // Members read through r are bound at runtime, so a type mismatch between a column and
            // its property only shows up when that line runs.
            dynamic r = row.AsDynamic();

            if (!row.IsNullOrMissing("QuoteId")) quote.QuoteId = r.QuoteId;
            if (!row.IsNullOrMissing("QuoteTypeId")) quote.QuoteTypeId = r.QuoteTypeId;
            if (!row.IsNullOrMissing("BinderNumber")) quote.BinderNumber = r.BinderNumber;
            if (!row.IsNullOrMissing("QuoteStatusId")) quote.QuoteStatusId = r.QuoteStatusId;
            // Field<T> casts the stored value, so a column whose type differs from T throws
            // instead of being converted.
            if (!row.IsNullOrMissing("WorkflowId")) quote.WorkflowId = row.Field<int>("WorkflowId");
            // ProgramId must be set before the date columns below, since ToProgramTime takes
            // quote.ProgramId; if the row lacks ProgramId, those dates use whatever ProgramId the
            // instance already held.
            if (!row.IsNullOrMissing("ProgramId")) quote.ProgramId = row.Field<int>("ProgramId");
            if (!row.IsNullOrMissing("ProgramVersionId")) quote.ProgramVersionId = row.Field<int>("ProgramVersionId");
            if (!row.IsNullOrMissing("Term")) quote.Term = row.Field<int>("Term");
            if (!row.IsNullOrMissing("EffectiveDate")) quote.EffectiveDate = row.Field<DateTimeOffset>("EffectiveDate").ToProgramTime(quote.ProgramId);
            if (!row.IsNullOrMissing("InputBy")) quote.InputBy = row.Field<string>("InputBy");
            if (!row.IsNullOrMissing("DocumentOptionId")) quote.DocumentOptionId = row.Field<int>("DocumentOptionId");
            if (!row.IsNullOrMissing("GaragingAddress")) quote.GaragingAddress = row.Field<int>("GaragingAddress");
            if (!row.IsNullOrMissing("MailingAddress")) quote.MailingAddress = row.Field<int>("MailingAddress");
            if (!row.IsNullOrMissing("IsMotorClub")) quote.IsMotorClub = row.Field<bool>("IsMotorClub");
            if (!row.IsNullOrMissing("RemoteAddress")) quote.RemoteAddress = row.Field<string>("RemoteAddress");
            if (!row.IsNullOrMissing("PaymentLogId")) quote.PaymentLogId = row.Field<int>("PaymentLogId");
            // DateAdded and LastModified are read as DateTime and, unlike the DateTimeOffset
            // columns, are not passed through ToProgramTime.
            if (!row.IsNullOrMissing("DateAdded")) quote.DateAdded = row.Field<DateTime>("DateAdded");
            if (!row.IsNullOrMissing("LastModified")) quote.LastModified = row.Field<DateTime>("LastModified");
            if (!row.IsNullOrMissing("AgencyId")) quote.AgencyId = row.Field<int>("AgencyId");
            if (!row.IsNullOrMissing("RequestId")) quote.RequestId = row.Field<string>("RequestId");
            if (!row.IsNullOrMissing("OptIn")) quote.OptIn = row.Field<bool>("OptIn");
            if (!row.IsNullOrMissing("DateSubmitted")) quote.DateSubmitted = row.Field<DateTimeOffset>("DateSubmitted").ToProgramTime(quote.ProgramId);
            if (!row.IsNullOrMissing("AgentId")) quote.AgentId = row.Field<int>("AgentId");
            if (!row.IsNullOrMissing("ProducerCode")) quote.ProducerCode = row.Field<string>("ProducerCode");
            if (!row.IsNullOrMissing("PolicyNumber")) quote.PolicyNumber = row.Field<string>("PolicyNumber");
            if (!row.IsNullOrMissing("PolicyId")) quote.PolicyId = row.Field<int>("PolicyId");
            if (!row.IsNullOrMissing("PolicyStatusId")) quote.PolicyStatusId = row.Field<int>("PolicyStatusId");
            if (!row.IsNullOrMissing("RenewalNumber")) quote.RenewalNumber = row.Field<int>("RenewalNumber");
            if (!row.IsNullOrMissing("TransactionEffectiveDate")) quote.TransactionEffectiveDate = row.Field<DateTimeOffset>("TransactionEffectiveDate").ToProgramTime(quote.ProgramId);
            if (!row.IsNullOrMissing("TransactionReason")) quote.TransactionReason = row.Field<string>("TransactionReason");

            // The remaining columns go through the dynamic row, so their conversion is decided at
            // runtime.
            if (!row.IsNullOrMissing("IsRated")) quote.IsRated = r.IsRated;
            if (!row.IsNullOrMissing("AgencyCode")) quote.AgencyCode = r.AgencyCode;
            if (!row.IsNullOrMissing("AgencyOfficeCode")) quote.AgencyOfficeCode = r.AgencyOfficeCode;
            if (!row.IsNullOrMissing("DiamondPolicyimageNumber")) quote.DiamondPolicyImageNumber = r.DiamondPolicyImageNumber;
            if (!row.IsNullOrMissing("DiamondVersionId")) quote.DiamondVersionId = r.DiamondVersionId;
            if (!row.IsNullOrMissing("PermissiveUse")) quote.PermissiveUse = r.PermissiveUse;
            if (!row.IsNullOrMissing("DiamondImageStatus")) quote.DiamondImageStatus = r.DiamondImageStatus;


            // The quote is returned even when no column matched, carrying only its initial values.
            return quote;

        }
    }
}
