/*
 * Serves report-related reference data, such as report sources, report types, statuses, document
 * options and MVR status types, as dynamic lists read from the persistence layer. Some lists are
 * scoped by programId. Single-item lookups by id or code load the whole list and take the first
 * match in memory with FirstOrDefault, so they return null when nothing matches and the first item
 * when several match.
 */
using System.Collections.Generic;
using System.Linq;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Services;

namespace CysaRio.AlmeLio.Services
{
    public partial class LookupService : ILookupService
    {
        /// <summary>
        /// Filters the program's additional interest types by Code, comparing strings with ordinal
        /// equality.
        /// </summary>
        public virtual dynamic GetAdditionalInterestType(string code, int programId)
        {
            return GetAdditionalInterestTypes(programId).FirstOrDefault(X => X.Code == code);
        }

        public virtual List<dynamic> GetReportSources()
        {
            return persistence.GetReportSources();
        }

        /// <summary>
        /// Each call fetches the full list again through the virtual GetReportSources and scans it,
        /// so a subclass overriding the list method also changes this lookup and the code lookup
        /// below.
        /// </summary>
        public virtual dynamic GetReportSource(int id)
        {
            return GetReportSources().FirstOrDefault(X => X.ReportSourceId == id);
        }

        public virtual dynamic GetReportSource(string code)
        {
            return GetReportSources().FirstOrDefault(X => X.Code == code);
        }

        public virtual List<dynamic> GetReportTypes()
        {
            return persistence.GetReportTypes();
        }

        public virtual dynamic GetReportType(int id)
        {
            return GetReportTypes().FirstOrDefault(X => X.ReportTypeId == id);
        }

        public virtual dynamic GetReportType(string code)
        {
            // A null code matches only items whose Code is also null.
            return GetReportTypes().FirstOrDefault(X => X.Code == code);
        }

        public virtual List<dynamic> GetPerformanceTypes(int programId)
        {
            return persistence.GetPerformanceTypes(programId);
        }

        public virtual List<dynamic> GetPrimaryUseTypes(int programId)
        {
            return persistence.GetPrimaryUseTypes(programId);
        }

        public virtual List<dynamic> GetReportStatuses()
        {
            return persistence.GetReportStatuses();
        }

        public virtual List<dynamic> GetDocumentOptions(int programId)
        {
            return persistence.GetDocumentOptions(programId);
        }

        /// <summary>
        /// Unlike the other single-item lookups, this one reads persistence directly instead of the
        /// virtual list method, so overriding GetDocumentOptions(int) does not affect it.
        /// </summary>
        public virtual dynamic GetDocumentOptions(int id, int programId)
        {
            return persistence.GetDocumentOptions(programId).FirstOrDefault(X => X.DocumentOptionId == id);
        }

        public virtual dynamic GetDocumentOptions(string code, int programId)
        {
            return persistence.GetDocumentOptions(programId).FirstOrDefault(X => X.Code == code);
        }

        public virtual List<dynamic> GetMVRStatusTypes()
        {
            return persistence.GetMVRStatusTypes();
        }

        public virtual dynamic GetMVRStatusType(int id)
        {
            // Matches on MVRStatusId, which is not named after the method as the other id lookups
            // are.
            return GetMVRStatusTypes().FirstOrDefault(X => X.MVRStatusId == id);
        }

        public virtual dynamic GetMVRStatusType(string code)
        {
            return GetMVRStatusTypes().FirstOrDefault(X => X.Code == code);
        }
    }
}
