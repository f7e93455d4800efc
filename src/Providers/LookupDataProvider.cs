/*
 * Reads the portal's lookup lists, one stored procedure per list, and returns each as a DataTable.
 * Every public getter goes through the private Select. Select builds the procedure command, adds
 * @ProgramId only when the getter passes a program id, and fills a table from the command. One of
 * the two constructors sets the connection string, which the getters then depend on.
 */
using CysaRio.Framework.Providers;
using CysaRio.Helpers.Data;
using System.Configuration;
using System.Data;

namespace CysaRio.AlmeLio.Providers
{
    public class LookupDataProvider : SqlDataHelper, ILookupDataProvider
    {
        /// <summary>
        /// Takes the connection string named Db from the application configuration. If no entry has
        /// that name, the indexer yields null and reading ConnectionString throws a
        /// NullReferenceException here.
        /// </summary>
        public LookupDataProvider()
            : base()
        {
            this.ConnectionString = ConfigurationManager.ConnectionStrings["Db"].ConnectionString;
        }
        /// <summary>
        /// Uses the given connection string as is, so a caller can point the provider at a database
        /// without a configuration entry.
        /// </summary>
        public LookupDataProvider(string connectionString)
            : base()
        {
            this.ConnectionString = connectionString;
        }

        private DataTable Select(string sproc, int? programId = null)
        {
            using (var sqlCommand = NewSproc(sproc))
            {
                if (programId.HasValue) AddParameter(sqlCommand, "@ProgramId", SqlDbType.Int, programId);

                return FillTable(sqlCommand);
            }
        }

        public virtual DataTable GetAdditionalInterestTypes(int programId) => Select("Portal.SelectAdditionalInterestTypes", programId);
        public virtual DataTable GetBodyTypes(int programId) => Select("Portal.SelectBodyTypes", programId);
        /// <summary>
        /// Getters without a parameter leave programId null, so their procedures run with no
        /// arguments.
        /// </summary>
        public virtual DataTable GetCarriers() => Select("Portal.SelectCarriers");
        public virtual DataTable GetCoverageCodes(int programId) => Select("Portal.SelectCoverageCodes", programId);
        public virtual DataTable GetCoverageLimits(int programId) => Select("Portal.SelectCoverageLimits", programId);
        public virtual DataTable GetDocumentOptions(int programId) => Select("Portal.SelectDocumentOptions", programId);
        public virtual DataTable GetFSCMappings() => Select("Portal.SelectFSCMappings");
        public virtual DataTable GetFeeList(int programId) => Select("Portal.SelectFeeList", programId);
        public virtual DataTable GetISOBodyStyleMappings() => Select("Portal.SelectISOBodyStyleMappings");
        public virtual DataTable GetITCMappings() => Select("Portal.SelectITCMappings");
        public virtual DataTable GetInsuredRelationships(int programId) => Select("Portal.SelectInsuredRelationships", programId);
        public virtual DataTable GetInsuredTypes(int programId) => Select("Portal.SelectInsuredTypes", programId);
        public virtual DataTable GetLicenseStatuses(int programId) => Select("Portal.SelectLicenseStatuses", programId);
        public virtual DataTable GetLicenseTypes(int programId) => Select("Portal.SelectLicenseTypes", programId);
        public virtual DataTable GetMVRStatuses() => Select("Portal.SelectMVRStatuses");
        public virtual DataTable GetMaritalStatuses(int programId) => Select("Portal.SelectMaritalStatuses", programId);
        public virtual DataTable GetModifierTypes(int programId) => Select("Portal.SelectModifierTypes", programId);
        public virtual DataTable GetOccupationalStatuses(int programId) => Select("Portal.SelectOccupationalStatuses", programId);
        public virtual DataTable GetOwnershipTypes(int programId) => Select("Portal.SelectOwnershipTypes", programId);
        public virtual DataTable GetPayeeList() => Select("Portal.SelectPayeeList");
        public virtual DataTable GetPaymentPlans(int programId) => Select("Portal.SelectPaymentPlans", programId);
        public virtual DataTable GetPerformanceTypes(int programId) => Select("Portal.SelectPerformanceTypes", programId);
        public virtual DataTable GetPolicyImageStatus(int programId) => Select("Portal.SelectPolicyImageStatuses", programId);
        public virtual DataTable GetPolicyStatuses(int programId) => Select("Portal.SelectPolicyStatuses", programId);
        public virtual DataTable GetPrimaryUseTypes(int programId) => Select("Portal.SelectPrimaryUseTypes", programId);
        public virtual DataTable GetProgramVersions() => Select("Portal.SelectProgramVersions");
        public virtual DataTable GetPrograms() => Select("Portal.SelectPrograms");
        public virtual DataTable GetQuotingScopes() => Select("Portal.SelectQuotingScopes");
        public virtual DataTable GetRegions() => Select("Portal.SelectRegions");
        public virtual DataTable GetReportSources() => Select("Portal.SelectReportSources");
        public virtual DataTable GetReportStatuses() => Select("Portal.SelectReportStatuses");
        public virtual DataTable GetReportTypes() => Select("Portal.SelectReportTypes");
        public virtual DataTable GetRestraintTypes(int programId) => Select("Portal.SelectRestraintTypes", programId);
        public virtual DataTable GetUnderwritingQuestionList(int programId) => Select("Portal.SelectUnderwritingQuestions", programId);
        public virtual DataTable GetViolationRuleProperties(int programId) => Select("Portal.SelectViolationRuleProperties", programId);
        public virtual DataTable GetViolations(int programId) => Select("Portal.SelectViolations", programId);
    }
}
