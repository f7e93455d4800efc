/*
 * Looks up program-scoped and global reference data (body types, carriers, coverage codes,
 * coverage limits, insured relationships, insured types). Each single-item lookup loads the whole
 * list through the class's own virtual list method, which reads from the shared `persistence`
 * field. It then scans for the first item whose id or code matches, returning null when none does.
 * Items are untyped, so most matches read their properties at runtime through `dynamic`.
 */
using System.Collections.Generic;
using System.Linq;

using CysaRio.Framework.Persistence;
using CysaRio.Framework.Services;

namespace CysaRio.AlmeLio.Services
{
    public partial class LookupService: ILookupService
    {
        #region IBodyTypeLookupService
        public virtual object GetBodyType(int id, int programId)
        {
            // If several body types in the program share this id, the first in list order wins.
            return GetBodyTypes(programId).FirstOrDefault(X => X.BodyTypeId == id);
        }

        public virtual object GetBodyType(string code, int programId)
        {
            return GetBodyTypes(programId).FirstOrDefault(X => X.Code == code);
        }
        #endregion

        #region ICarrierLookupService
        public virtual List<object> GetCarriers()
        {
            return persistence.GetCarriers();
        }
        public virtual object GetCarrier(int id)
        {
            // The `dynamic` cast resolves `CarrierId` at runtime; an item without that property
            // makes the lookup throw rather than skip it. Going through the virtual `GetCarriers`
            // means an override also changes this lookup.
            return GetCarriers().FirstOrDefault(X => ((dynamic)X).CarrierId == id);
        }
   
        public virtual object GetCarrier(string code)
        {
            // With string operands the comparison is ordinal and case-sensitive, so "abc" does not
            // match "ABC".
            return GetCarriers().FirstOrDefault(X => ((dynamic)X).Code == code);
        }
        #endregion

        #region ICoverageCodeLookupService
        public virtual List<object> GetCoverageCodes(int programId)
        {
            return persistence.GetCoverageCodes(programId);
        }

        public virtual object GetCoverageCode(int id, int programId)
        {
            return GetCoverageCodes(programId).FirstOrDefault(X => ((dynamic)X).CoverageCodeId == id);
        }

        public virtual object GetCoverageCode(string code, int programId)
        {
            // Matches on the item's `CoverageCode` property, not on `Code` as the carrier and
            // relationship lookups do.
            return GetCoverageCodes(programId).FirstOrDefault(X => ((dynamic)X).CoverageCode == code);
        }
        #endregion

        #region ICoverageLimitLookupService
        public virtual List<object> GetCoverageLimits(int programId)
        {
            return persistence.GetCoverageLimits(programId);
        }

        public virtual object GetCoverageLimit(int id, int programId)
        {
            return GetCoverageLimits(programId).FirstOrDefault(X => ((dynamic)X).CoverageLimitId == id);
        }
        #endregion

        #region IInsuredRelationshipLookupService
        public virtual List<object> GetInsuredRelationships(int programId)
        {
            return persistence.GetInsuredRelationships(programId);
        }

        public virtual object GetInsuredRelationship(int id, int programId)
        {
            // The key property here is `RelationshipId`.
            return GetInsuredRelationships(programId).FirstOrDefault(X => ((dynamic)X).RelationshipId == id);
        }

        public virtual object GetInsuredRelationship(string code, int programId)
        {
            return GetInsuredRelationships(programId).FirstOrDefault(X => ((dynamic)X).Code == code);
        }
        #endregion

        #region IInsuredTypeLookupService
        public virtual List<object> GetInsuredTypes(int programId)
        {
            return persistence.GetInsuredTypes(programId);
        }
        #endregion
    }
}
