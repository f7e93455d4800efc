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
            dynamic quoteRow = row.AsDynamic();

            var document = ServiceLocator.Instance().GetService<IDocument>();

            if (!row.IsNullOrMissing("DocumentId"))
                document.DocumentId = (int)quoteRow.DocumentId;

            if (!row.IsNullOrMissing("QuoteId"))
                document.QuoteId = (int)quoteRow.QuoteId;

            if (!row.IsNullOrMissing("Name"))
                document.Name = (string)quoteRow.Name;

            if (!row.IsNullOrMissing("CreatedDate"))
                document.CreatedDate = (DateTime)quoteRow.CreatedDate;

            if (!row.IsNullOrMissing("UuId"))
                document.UuId = (string)quoteRow.UuId;

            if (!row.IsNullOrMissing("PrintStatus"))
                document.PrintStatus = (string)quoteRow.PrintStatus;

            if (!row.IsNullOrMissing("Language"))
                document.Language = (string)quoteRow.Language;

            if (!row.IsNullOrMissing("IsViewed"))
                document.IsViewed = (bool)quoteRow.IsViewed;

            if (!row.IsNullOrMissing("IsElectronicDocumentDisplay"))
                document.IsElectronicDocumentDisplay = (bool)quoteRow.IsElectronicDocumentDisplay;

            if (!row.IsNullOrMissing("BusinessPurpose"))
                document.BusinessPurpose = (string)quoteRow.BusinessPurpose;

            if (!row.IsNullOrMissing("IsDeleted"))
                document.IsDeleted = (bool)quoteRow.IsDeleted;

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
