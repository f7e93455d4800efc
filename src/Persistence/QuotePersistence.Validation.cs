/*
 * Turns one database row into a validation record: an IValidation instance is resolved from the
 * service locator, then each known column is copied onto it when the row reports that column as
 * present and non-null.
 */
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using static CysaRio.Helpers.ObjectExtensions;

using System.Data;
using System.Data.SqlClient;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        public virtual IValidation BuildValidation(DataRow row)
        {
            // The instance is resolved rather than constructed, so its concrete type comes from
            // the locator's registration, and any column skipped below keeps whatever value this
            // instance starts with.
            var item = Locator.GetService<IValidation>();
            var r = row.AsDynamic();

            if (!row.IsNullOrMissing("ValidationId")) item.ValidationId = r.ValidationId;
            if (!row.IsNullOrMissing("QuoteId")) item.QuoteId = r.QuoteId;
            if (!row.IsNullOrMissing("Scope")) item.Scope = r.Scope;
            if (!row.IsNullOrMissing("SubjectId")) item.SubjectId = r.SubjectId;
            if (!row.IsNullOrMissing("IsApproved")) item.IsApproved = r.IsApproved;
            if (!row.IsNullOrMissing("DateApproved")) item.DateApproved = r.DateApproved;
            if (!row.IsNullOrMissing("ApprovedBy")) item.ApprovedBy = r.ApprovedBy;
            if (!row.IsNullOrMissing("RuleName")) item.RuleName = r.RuleName;
            if (!row.IsNullOrMissing("ErrorMessage")) item.ErrorMessage = r.ErrorMessage;
            if (!row.IsNullOrMissing("IsDeleted")) item.IsDeleted = r.IsDeleted;
            if (!row.IsNullOrMissing("DateAdded")) item.DateAdded = r.DateAdded;
            if (!row.IsNullOrMissing("LastModified")) item.LastModified = r.LastModified;
            // This column is read through the typed DataRow.Field accessor instead of the dynamic
            // view, so a value here that is not a string throws an InvalidCastException.
            if (!row.IsNullOrMissing("Field")) item.Field = row.Field<string>("Field");

            return item;
        }
    }
}
