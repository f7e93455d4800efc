/*
 * Turns one database row into a quote document object by copying each known column that is present
 * and non-null. The object comes from the service locator, and any skipped column keeps that
 * object's own value.
 */
using System;
using System.Data;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Framework;
using CysaRio.Helpers;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        public virtual IDocument BuildDocuments(DataRow row)
        {
            // The dynamic wrapper lets each column be read as a member and then cast to its
            // property type.
            dynamic r = row.AsDynamic();

            // A new instance is resolved for each call, so its concrete type is whatever is
            // registered for IDocument.
            var document = ServiceLocator.Instance().GetService<IDocument>();

            // Each guard skips a null or absent column so that the cast below only runs on a real
            // value.
            if (!row.IsNullOrMissing("DocumentId"))
                document.DocumentId = (int)r.DocumentId;

            if (!row.IsNullOrMissing("QuoteId"))
                document.QuoteId = (int)r.QuoteId;

            if (!row.IsNullOrMissing("Name"))
                document.Name = (string)r.Name;

            if (!row.IsNullOrMissing("CreatedDate"))
                document.CreatedDate = (DateTime)r.CreatedDate;

            if (!row.IsNullOrMissing("UuId"))
                document.UuId = (string)r.UuId;

            if (!row.IsNullOrMissing("PrintStatus"))
                document.PrintStatus = (string)r.PrintStatus;

            if (!row.IsNullOrMissing("Language"))
                document.Language = (string)r.Language;

            if (!row.IsNullOrMissing("IsViewed"))
                document.IsViewed = (bool)r.IsViewed;

            if (!row.IsNullOrMissing("IsElectronicDocumentDisplay"))
                document.IsElectronicDocumentDisplay = (bool)r.IsElectronicDocumentDisplay;

            if (!row.IsNullOrMissing("BusinessPurpose"))
                document.BusinessPurpose = (string)r.BusinessPurpose;

            if (!row.IsNullOrMissing("IsDeleted"))
                document.IsDeleted = (bool)r.IsDeleted;

            // These last three columns are read through the typed Field accessor instead of the
            // dynamic wrapper.
            if (!row.IsNullOrMissing("DiamondPolicyId"))
                document.DiamondPolicyId = row.Field<int>("DiamondPolicyId");
            if (!row.IsNullOrMissing("DiamondPolicyImageNumber"))
                document.DiamondPolicyImageNumber = row.Field<int>("DiamondPolicyImageNumber");
            if (!row.IsNullOrMissing("DiamondFormNumber"))
                document.DiamondFormNumber = row.Field<string>("DiamondFormNumber");

            return document;
        }
    }
}
