/*
 * Turns database rows into fee and insured entities for the quote persistence layer. Each builder
 * asks the service locator for a fresh entity. It then copies a column into the matching property
 * only when the row has that column and its value is not null, so an absent or null column leaves
 * whatever default the located instance already holds. BuildFee reads through a dynamic view of
 * the row, while BuildInsured uses typed Field<T> reads.
 */
using System;
using System.Data;
using CysaRio.Helpers;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {

        /// <summary>
        /// Virtual, so a derived persistence class can change how fee rows map. Every assignment is
        /// guarded, so a row with none of these columns still yields an entity, just an unpopulated
        /// one.
        /// </summary>
        public virtual IFee BuildFee(DataRow row)
        {
            // Which concrete type this returns depends on what the service locator has registered
            // for IFee.
            var retVal = ServiceLocator.Instance().GetService<IFee>();

            // Member access on the dynamic view binds at run time, so a column whose type does not
            // fit its property fails only when that assignment runs.
            dynamic r = row.AsDynamic();

            if (!row.IsNullOrMissing(nameof(IFee.FeeId)))
            {
                retVal.FeeId = r.FeeId;
            }

            if (!row.IsNullOrMissing(nameof(IFee.InstallmentId)))
            {
                retVal.InstallmentId = r.InstallmentId;
            }

            if (!row.IsNullOrMissing(nameof(IFee.IsDeleted)))
            {
                retVal.IsDeleted = r.IsDeleted;
            }

            if (!row.IsNullOrMissing(nameof(IFee.Description)))
            {
                retVal.Description = r.Description;
            }

            // The column is named Value but fills Amount, so a literal name is used instead of
            // nameof.
            if (!row.IsNullOrMissing("Value"))
            {
                retVal.Amount = r.Value;
            }

            if (!row.IsNullOrMissing(nameof(IFee.DateAdded)))
            {
                retVal.DateAdded = r.DateAdded;
            }

            if (!row.IsNullOrMissing(nameof(IFee.LastModified)))
            {
                retVal.LastModified = r.LastModified;
            }
            
            return retVal;
        }

        /// <summary>
        /// Field&lt;T&gt; cannot turn DBNull into int, bool or DateTime. The IsNullOrMissing guard
        /// before each read keeps null columns from throwing and leaves those properties at their
        /// defaults.
        /// </summary>
        public virtual IInsured BuildInsured(DataRow row)
        {
            var retVal = ServiceLocator.Instance().GetService<IInsured>();

            if (!row.IsNullOrMissing(nameof(IInsured.InsuredId)))
            {
                retVal.InsuredId = row.Field<int>(nameof(IInsured.InsuredId));
            }

            if (!row.IsNullOrMissing(nameof(IInsured.QuoteId)))
            {
                retVal.QuoteId = row.Field<int>(nameof(IInsured.QuoteId));
            }

            if (!row.IsNullOrMissing(nameof(IInsured.FirstName)))
            {
                retVal.FirstName = row.Field<string>(nameof(IInsured.FirstName));
            }

            if (!row.IsNullOrMissing(nameof(IInsured.MiddleName)))
            {
                retVal.MiddleName = row.Field<string>(nameof(IInsured.MiddleName));
            }

            if (!row.IsNullOrMissing(nameof(IInsured.LastName)))
            {
                retVal.LastName = row.Field<string>(nameof(IInsured.LastName));
            }

            if (!row.IsNullOrMissing(nameof(IInsured.Suffix)))
            {
                retVal.Suffix = row.Field<string>(nameof(IInsured.Suffix));
            }

            if (!row.IsNullOrMissing(nameof(IInsured.CellPhone)))
            {
                retVal.CellPhone = row.Field<string>(nameof(IInsured.CellPhone));
            }

            if (!row.IsNullOrMissing(nameof(IInsured.HomePhone)))
            {
                retVal.HomePhone = row.Field<string>(nameof(IInsured.HomePhone));
            }

            if (!row.IsNullOrMissing(nameof(IInsured.WorkPhone)))
            {
                retVal.WorkPhone = row.Field<string>(nameof(IInsured.WorkPhone));
            }

            if (!row.IsNullOrMissing(nameof(IInsured.WorkExtension)))
            {
                retVal.WorkExtension = row.Field<string>(nameof(IInsured.WorkExtension));
            }

            if (!row.IsNullOrMissing(nameof(IInsured.Email)))
            {
                retVal.Email = row.Field<string>(nameof(IInsured.Email));
            }

            if (!row.IsNullOrMissing(nameof(IInsured.CustomerId)))
            {
                retVal.CustomerId = row.Field<int>(nameof(IInsured.CustomerId));
            }

            if (!row.IsNullOrMissing(nameof(IInsured.MailingAddress)))
            {
                // MailingAddress is read as an int, so the column is expected to hold a number
                // rather than address text.
                retVal.MailingAddress = row.Field<int>(nameof(IInsured.MailingAddress));
            }

            if (!row.IsNullOrMissing(nameof(IInsured.InsuredTypeId)))
            {
                retVal.InsuredTypeId = row.Field<int>(nameof(IInsured.InsuredTypeId));
            }

            if (!row.IsNullOrMissing(nameof(IInsured.IsDeleted)))
            {
                retVal.IsDeleted = row.Field<bool>(nameof(IInsured.IsDeleted));
            }

            // These columns are looked up by literal names rather than nameof, so renaming the
            // interface members will not update them.
            if (!row.IsNullOrMissing("DateAdded"))
            {
                retVal.DateAdded = row.Field<DateTime>("DateAdded");
            }

            if (!row.IsNullOrMissing("LastModified"))
            {
                retVal.LastModified = row.Field<DateTime>("LastModified");
            }

            if (!row.IsNullOrMissing("Uuid"))
            {
                retVal.Uuid = row.Field<string>("Uuid");
            }

            if (!row.IsNullOrMissing("TaxId"))
            {
                // The stored TaxId text passes through Decode, so the property holds Decode's
                // result rather than the raw column value.
                retVal.TaxId = Decode(row.Field<string>("TaxId"));
            }
            
            return retVal;
        }
    }
}
