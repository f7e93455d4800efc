/*
 * Maps one ADO.NET data row onto a third-party report entity taken from the service locator,
 * copying each known column only where the row supplies it.
 */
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
            // Members of the dynamic view are bound at runtime, so a column value that can't
            // convert to its property's type throws here rather than failing at compile time.
            dynamic r = row.AsDynamic();
            // Columns skipped below keep whatever default this instance already holds.
            var report = Framework.ServiceLocator.Instance().GetService<Framework.Entities.IThirdPartyReport>();

            // A row holding only QuoteId and IsDeleted still builds a report, with the other six
            // fields left unset.
            if (!row.IsNullOrMissing("ThirdPartyReportId")) { report.ThirdPartyReportId = r.ThirdPartyReportId; }
            if (!row.IsNullOrMissing("QuoteId")) { report.QuoteId = r.QuoteId; }
            if (!row.IsNullOrMissing("DateOrdered")) { report.DateOrdered = r.DateOrdered; }
            if (!row.IsNullOrMissing("HistoryId")) { report.HistoryId = r.HistoryId; }
            if (!row.IsNullOrMissing("SourceId")) { report.SourceId = r.SourceId; }
            if (!row.IsNullOrMissing("ReportStatusId")) { report.ReportStatusId = r.ReportStatusId; }
            if (!row.IsNullOrMissing("IsDeleted")) { report.IsDeleted = r.IsDeleted; }
            if (!row.IsNullOrMissing("ReportTypeId")) { report.ReportTypeId = r.ReportTypeId; }

            // Returned even if no column matched.
            return report;
        }
    }
}
