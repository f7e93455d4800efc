using CysaRio.Framework.Entities;
using CysaRio.Helpers;
using System.Data;

namespace CysaRio.AlmeLio.Persistence
{
    /// <summary>
    /// handlers for database access for Quotes via ADO.NET
    /// </summary>
    public partial class QuotePersistence : AbstractPersistence, CysaRio.Framework.Persistence.IQuotePersistence
    {

        /// <summary>
        ///  build created ThirdPartyReport object
        /// </summary>
        /// <param name="row">data table row containing ThirdPartyReport fields</param>
        public virtual CysaRio.Framework.Entities.IThirdPartyReport BuildThirdPartyReport(DataRow row)
        {
            dynamic line = row.AsDynamic();
            var obj = Framework.ServiceLocator.Instance().GetService<Framework.Entities.IThirdPartyReport>();

            if (!row.IsNullOrMissing("ThirdPartyReportId")) { obj.ThirdPartyReportId = line.ThirdPartyReportId; }
            if (!row.IsNullOrMissing("QuoteId")) { obj.QuoteId = line.QuoteId; }
            if (!row.IsNullOrMissing("DateOrdered")) { obj.DateOrdered = line.DateOrdered; }
            if (!row.IsNullOrMissing("HistoryId")) { obj.HistoryId = line.HistoryId; }
            if (!row.IsNullOrMissing("SourceId")) { obj.SourceId = line.SourceId; }
            if (!row.IsNullOrMissing("ReportStatusId")) { obj.ReportStatusId = line.ReportStatusId; }
            if (!row.IsNullOrMissing("IsDeleted")) { obj.IsDeleted = line.IsDeleted; }
            if (!row.IsNullOrMissing("ReportTypeId")) { obj.ReportTypeId = line.ReportTypeId; }

            return obj;
        }
    }
}
