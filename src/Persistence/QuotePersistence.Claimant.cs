/*
 * Builds a claimant from one database row by copying each column that is present and non-null onto
 * the matching property. Skipped columns leave the property as the service locator's new instance
 * set it. License number and state go onto a license object attached before the copy, and the tax
 * id passes through Decode.
 */
using System.Data;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Entities;
using CysaRio.Framework;
using CysaRio.Helpers;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        #region Classic Persistence Methods
        public virtual IClaimant BuildClaimant(DataRow row)
        {
            // The dynamic view lets each column be read by name, with types resolved at runtime,
            // so a value that doesn't fit its property fails at assignment.
            dynamic r = row.AsDynamic();
            IClaimant claimant = ServiceLocator.Instance().GetService<IClaimant>();
            // Attached first because the license columns below write through claimant.LicenseInfo.
            claimant.LicenseInfo = ServiceLocator.Instance().GetService<ILicense>();
            
            // Each guard skips missing or null columns, so a query selecting only some columns
            // still builds a claimant.
            if (!row.IsNullOrMissing("ClaimantId")) claimant.ClaimantId = r.ClaimantId;
            if (!row.IsNullOrMissing("CliamId")) claimant.ClaimId = r.CliamId;
            if (!row.IsNullOrMissing("Uuid")) claimant.Uuid = r.Uuid;
            if (!row.IsNullOrMissing("DriverNumber")) claimant.DriverNumber = r.DriverNumber;
            if (!row.IsNullOrMissing("DriverAction")) claimant.DriverAction = r.DriverAction;
            if (!row.IsNullOrMissing("LicenseNumber")) claimant.LicenseInfo.LicenseNumber = r.LicenseNumber;
            if (!row.IsNullOrMissing("LicenseState")) claimant.LicenseInfo.LicenseState = r.LicenseState;
            if (!row.IsNullOrMissing("DateAded")) claimant.DateAded = r.DateAded;
            if (!row.IsNullOrMissing("LastModified")) claimant.LastModified = r.LastModified;            
            if (!row.IsNullOrMissing("Title")) claimant.Title = r.Title;
            if (!row.IsNullOrMissing("FirstName")) claimant.FirstName = r.FirstName;
            if (!row.IsNullOrMissing("MiddleName")) claimant.MiddleName = r.MiddleName;
            if (!row.IsNullOrMissing("LastName")) claimant.LastName = r.LastName;
            if (!row.IsNullOrMissing("Suffix")) claimant.Suffix = r.Suffix;
            if (!row.IsNullOrMissing("DateOfBirth")) claimant.DateOfBirth = r.DateOfBirth;
            if (!row.IsNullOrMissing("Gender")) claimant.Gender = r.Gender;
            // The raw column value goes through Decode rather than being copied directly.
            if (!row.IsNullOrMissing("TaxId")) claimant.TaxId = Decode(r.TaxId);

            return claimant;
        }
        #endregion
    }
}
