/*
 * Lookup methods for one partial slice of LookupService; list methods return persistence results
 * unchanged, while single-item methods fetch the full list from persistence on each call and
 * filter it in memory, returning the first match or the element type's default (null for reference
 * types) when nothing matches.
 */
namespace CysaRio.AlmeLio.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using CysaRio.Framework.Persistence;
    using CysaRio.Framework.Services;

    public partial class LookupService : ILookupService
    {

        public object GetQuoteScope(int scopeId)
        {
            return (from X in this.persistence.GetScopes() where X.QuotingScopeId.Equals(scopeId) select X).FirstOrDefault();
        }

        public virtual List<dynamic> GetViolations(int programId)
        {
            return this.persistence.GetViolations(programId);
        }

        public List<dynamic> GetPolicyStatuses(int programId)
        {
            return this.persistence.GetPolicyStatuses(programId);
        }

        public dynamic GetPolicyStatus(int id, int programId)
        {
            // X is dynamic, so PolicyStatusId is bound at runtime; a row lacking that member
            // throws a binder exception instead of being skipped.
            return (from X in this.persistence.GetPolicyStatuses(programId) where X.PolicyStatusId == id select X).FirstOrDefault();
        }

        public dynamic GetPolicyStatus(string code, int programId)
        {
            // When Code holds a string, == is an ordinal, case-sensitive comparison, so "act" will
            // not match "ACT".
            return (from X in this.persistence.GetPolicyStatuses(programId) where X.Code == code select X).FirstOrDefault();
        }

        public List<dynamic> GetOwnershipTypes(int programId)
        {
            return this.persistence.GetOwnershipTypes(programId);
        }

        public List<dynamic> GetRestraintTypes(int programId)
        {
            return this.persistence.GetRestraintTypes(programId);
        }

        public dynamic GetRestraintType(int id, int programId)
        {
            return (from X in this.persistence.GetRestraintTypes(programId) where X.RestraintTypeId == id select X).FirstOrDefault();
        }

        public List<dynamic> GetViolationRuleProperties(int programId)
        {
            return this.persistence.GetViolationRuleProperties(programId);
        }

        public List<dynamic> GetISOBodyStyleMappings()
        {
            return this.persistence.GetISOBodyStyleMappings();
        }

        public object GetRegion(int regionId)
        {
            return (from X in this.persistence.GetRegions() where X.RegionId == regionId select X).FirstOrDefault();
        }

        public List<dynamic> GetRegions()
        {
            return this.persistence.GetRegions();
        }

        public dynamic GetITCMapping(string itcDescription, string state)
        {
            // Both fields must match; passing a null state matches only rows whose State is null.
            return (from X in this.persistence.GetITCMappings() where (X.ITCDescription == itcDescription) && (X.State == state) select X).FirstOrDefault();
        }

        public List<dynamic> GetITCMappings()
        {
            return this.persistence.GetITCMappings();
        }
    }
}
