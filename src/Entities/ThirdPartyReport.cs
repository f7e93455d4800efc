/*
 * Logs one outside report ordered for a quote, with its source, type, status and history id as
 * integer codes, plus the order date, a soft-delete flag and audit timestamps.
 */
using System;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class ThirdPartyReport : IThirdPartyReport
    {
        public virtual int ThirdPartyReportId { get; set; }        
        public virtual DateTime DateOrdered { get; set; }
        public virtual int QuoteId { get; set; }
        public virtual int HistoryId { get; set; }
        public virtual int SourceId { get; set; }
        public virtual int ReportStatusId { get; set; }
        public virtual int ReportTypeId { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }
        
    }
}
