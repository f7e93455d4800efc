/*
 * Serves lookup lists, such as coverage codes, fee lists and violations, by calling an
 * ILookupDataProvider resolved from the service locator and caching each returned DataTable for 30
 * minutes. Every public getter delegates to one of two PullInternalData overloads. One keys the
 * cache by list name and program id and falls back to the default program 0 when the provider
 * returns nothing for that program. The other keys by list name alone. Rows are handed back as
 * dynamic objects built from each DataRow.
 */
using CysaRio.Framework;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Providers;
using CysaRio.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CysaRio.AlmeLio.Persistence
{
    public class LookupPersistence : AbstractPersistence, ILookupPersistence
    {
        private IServiceLocator _locator = null;
        private ILookupDataProvider _layer = null;
        public override string CacheKey
        {
            get
            {
                return "FAD7164E-17DB-41FF-B2BE-895BF73C608F";
            }
        }

        public override int Minutes
        {
            get
            {
                return 30;
            }
        }

        public IServiceLocator Locator
        {
            get
            {
                if (_locator == null)
                {
                    _locator = ServiceLocator.Instance();
                }
                return _locator;
            }
        }

        /// <summary>
        /// The base constructor has already created the cache before this body runs, so nothing
        /// else needs setting up here.
        /// </summary>
        public LookupPersistence()
        {
            
        }

        /// <summary>
        /// Works in this order: cache for the program, provider for the program, cache for the
        /// default program, then provider for the default program. Only a null table moves on to
        /// the default; an empty but non-null table is cached and returned as an empty list.
        /// </summary>
        protected virtual List<object> PullInternalData(string identifier, Func<int, DataTable> function, int programId)
        {
            // Keys combine list name and program, so "CoverageCodes" with program 7 gives
            // "CoverageCodes_7", and each program's list is cached separately within the same
            // container.
            string key = $"{identifier}_{programId}";
            // This read goes to the container directly rather than through FromCache, so
            // BypassCache does not stop a cached table from being returned, while the ToCache
            // writes below are skipped when it is set.
            DataTable cachedValue = cache.FromCache<DataTable>(key);
            if (cachedValue != null)
            {
                return cachedValue.AsEnumerable().Select(X => X.AsDynamic()).ToList();
            }
            DataTable data = function(programId);
            if (data != null) ToCache<DataTable>(key, data, Minutes);
            else
            {
                // Worked case: program 7 returns null, so the key becomes "CoverageCodes_0".
                // Nothing is stored under "CoverageCodes_7", so every later call for program 7
                // asks the provider again before reaching the cached default.
                key = $"{identifier}_{defaultProgramId}";
                cachedValue = cache.FromCache<DataTable>(key);
                if (cachedValue != null)
                {
                    return cachedValue.AsEnumerable().Select(X => X.AsDynamic()).ToList();
                }
                data = function(defaultProgramId);
                if (data != null) ToCache<DataTable>(key, data, Minutes);

            }
            // When both the program and the default return null, nothing is cached and an empty
            // list is returned.
            if (data == null) return new List<object>();
            return data.AsEnumerable().Select(X => X.AsDynamic()).ToList();
        }
        /// <summary>
        /// Used for lists that are not split by program. The table is cached under the bare
        /// identifier with no fallback, and a null provider result gives an empty list that is not
        /// cached.
        /// </summary>
        protected virtual List<object> PullInternalData(string identifier, Func<DataTable> function)
        {
            DataTable cachedValue = cache.FromCache<DataTable>(identifier);
            if (cachedValue != null)
            {
                return cachedValue.AsEnumerable().Select(X => X.AsDynamic()).ToList();
            }
            DataTable data = function();
            if (data != null) ToCache<DataTable>(identifier, data, Minutes);
            if (data == null) return new List<object>();
            return data.AsEnumerable().Select(X => X.AsDynamic()).ToList();
        }

        /// <summary>
        /// The method group Layer.GetCoverageCodes is bound when the getter runs, so reading Layer
        /// here resolves the provider on the first lookup call.
        /// </summary>
        public virtual List<dynamic> GetCoverageCodes(int programId) => PullInternalData("CoverageCodes", Layer.GetCoverageCodes, programId);
        public virtual List<dynamic> GetCoverageLimits(int programId) => PullInternalData("CoverageLimits", Layer.GetCoverageLimits, programId);
        public virtual List<dynamic> GetFeeList(int programId) => PullInternalData("FeeList", Layer.GetFeeList, programId);
        public virtual List<dynamic> GetInsuredRelationships(int programId) => PullInternalData("InsuredRelationships", Layer.GetInsuredRelationships, programId);
        public virtual List<dynamic> GetInsuredTypes(int programId) => PullInternalData("InsuredTypes", Layer.GetInsuredTypes, programId);
        public virtual List<dynamic> GetLicenseStatuses(int programId) => PullInternalData("LicenseStatuses", Layer.GetLicenseStatuses, programId);
        public virtual List<dynamic> GetLicenseTypes(int programId) => PullInternalData("LicenseTypes", Layer.GetLicenseTypes, programId);
        public virtual List<dynamic> GetMaritalStatuses(int programId) => PullInternalData("MaritalStatuses", Layer.GetMaritalStatuses, programId);
        public virtual List<dynamic> GetModifierTypes(int programId) => PullInternalData("ModifierTypes", Layer.GetModifierTypes, programId);
        public virtual List<dynamic> GetMVRStatusTypes() => PullInternalData("MVRStatusTypes", Layer.GetMVRStatuses);
        public virtual List<dynamic> GetOccupationalStatuses(int programId) => PullInternalData("OccupationalStatuses", Layer.GetOccupationalStatuses, programId);
        public virtual List<dynamic> GetPayeeList() => PullInternalData("PayeeList", Layer.GetPayeeList);
        public virtual List<dynamic> GetPrograms() => PullInternalData("Programs", Layer.GetPrograms);
        public virtual List<dynamic> GetProgramVersions() => PullInternalData("ProgramVersions", Layer.GetProgramVersions);
        public virtual List<dynamic> GetReportStatuses() => PullInternalData("ReportStatuses", Layer.GetReportStatuses);
        public virtual List<dynamic> GetBodyTypes(int programId) => PullInternalData("BodyTypes", Layer.GetBodyTypes, programId);
        public virtual List<dynamic> GetCarriers() => PullInternalData("Carrier", Layer.GetCarriers);
        public virtual List<dynamic> GetPerformanceTypes(int programId) => PullInternalData("PerformanceTypes", Layer.GetPerformanceTypes, programId);
        public virtual List<dynamic> GetPrimaryUseTypes(int programId) => PullInternalData("PrimaryUseTypes", Layer.GetPrimaryUseTypes, programId);
        public virtual List<dynamic> GetPaymentPlans(int programId) => PullInternalData("PaymentPlanList", Layer.GetPaymentPlans, programId);
        public virtual List<dynamic> GetUnderwritingQuestions(int programId) => PullInternalData("UnderwritingQuestions", Layer.GetUnderwritingQuestionList, programId);
        public virtual List<dynamic> GetAdditionalInterestTypes(int programId) => PullInternalData("AdditionalInterestTypes", Layer.GetAdditionalInterestTypes, programId);
        public virtual List<dynamic> GetReportSources() => PullInternalData("ReportSources", Layer.GetReportSources);
        public virtual List<dynamic> GetReportTypes() => PullInternalData("ReportTypes", Layer.GetReportTypes);
        public virtual List<dynamic> GetDocumentOptions(int programId) => PullInternalData("DocumentOptions", Layer.GetDocumentOptions, programId);
        public virtual List<dynamic> GetScopes() => PullInternalData("QuotingScope", Layer.GetQuotingScopes);
                public List<dynamic> GetPolicyStatuses(int programId) => PullInternalData("PolicyStatuses", Layer.GetPolicyStatuses, programId);
        public List<dynamic> GetViolations(int programId) => PullInternalData("Violations", Layer.GetViolations, programId);
        public List<dynamic> GetOwnershipTypes(int programId) => PullInternalData("OwnershipTypes", Layer.GetOwnershipTypes, programId);
        public List<dynamic> GetRestraintTypes(int programId) => PullInternalData("RestraintTypes", Layer.GetRestraintTypes, programId);
        public List<dynamic> GetViolationRuleProperties(int programId) => PullInternalData("ViolationRuleProperties", Layer.GetViolationRuleProperties, programId);
        public List<dynamic> GetISOBodyStyleMappings() => PullInternalData("ISOBodyStyleMappings", Layer.GetISOBodyStyleMappings);
        public List<dynamic> GetRegions() => PullInternalData("Regions", Layer.GetRegions);
        public List<dynamic> GetITCMappings() => PullInternalData("ITCMapping", Layer.GetITCMappings);
        public List<dynamic> GetFSCMappings() => PullInternalData("FSCMapping", Layer.GetFSCMappings);

        /// <summary>
        /// Program id used as the fallback when the provider returns null for a specific program.
        /// </summary>
        private static readonly int defaultProgramId = 0;

        /// <summary>
        /// Resolved lazily from Locator on first use and then reused for every lookup.
        /// </summary>
        public ILookupDataProvider Layer
        {
            get
            {
                if (_layer == null)
                {
                    _layer = Locator.GetService<ILookupDataProvider>();
                }
                return _layer;
            }
        }
        /// <summary>
        /// Follows the same per-program caching and default-program fallback as the getters above.
        /// </summary>
        public List<dynamic> GetPolicyImageStatuses(int programId) => PullInternalData("PolicyImageStatus", Layer.GetPolicyImageStatus, programId);
    }
}
