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
            var item = Locator.GetService<IValidation>();
            var rid = row.AsDynamic();

            if (!row.IsNullOrMissing("ValidationId")) item.ValidationId = rid.ValidationId;
            if (!row.IsNullOrMissing("QuoteId")) item.QuoteId = rid.QuoteId;
            if (!row.IsNullOrMissing("Scope")) item.Scope = rid.Scope;
            if (!row.IsNullOrMissing("SubjectId")) item.SubjectId = rid.SubjectId;
            if (!row.IsNullOrMissing("IsApproved")) item.IsApproved = rid.IsApproved;
            if (!row.IsNullOrMissing("DateApproved")) item.DateApproved = rid.DateApproved;
            if (!row.IsNullOrMissing("ApprovedBy")) item.ApprovedBy = rid.ApprovedBy;
            if (!row.IsNullOrMissing("RuleName")) item.RuleName = rid.RuleName;
            if (!row.IsNullOrMissing("ErrorMessage")) item.ErrorMessage = rid.ErrorMessage;
            if (!row.IsNullOrMissing("IsDeleted")) item.IsDeleted = rid.IsDeleted;
            if (!row.IsNullOrMissing("DateAdded")) item.DateAdded = rid.DateAdded;
            if (!row.IsNullOrMissing("LastModified")) item.LastModified = rid.LastModified;
            if (!row.IsNullOrMissing("Field")) item.Field = row.Field<string>("Field");

            return item;
        }
    }
}
