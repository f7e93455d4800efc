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
            dynamic r = row.AsDynamic();
            IClaimant c = ServiceLocator.Instance().GetService<IClaimant>();
            c.LicenseInfo = ServiceLocator.Instance().GetService<ILicense>();
            
            if (!row.IsNullOrMissing("ClaimantId")) c.ClaimantId = r.ClaimantId;
            if (!row.IsNullOrMissing("CliamId")) c.ClaimId = r.CliamId;
            if (!row.IsNullOrMissing("Uuid")) c.Uuid = r.Uuid;
            if (!row.IsNullOrMissing("DriverNumber")) c.DriverNumber = r.DriverNumber;
            if (!row.IsNullOrMissing("DriverAction")) c.DriverAction = r.DriverAction;
            if (!row.IsNullOrMissing("LicenseNumber")) c.LicenseInfo.LicenseNumber = r.LicenseNumber;
            if (!row.IsNullOrMissing("LicenseState")) c.LicenseInfo.LicenseState = r.LicenseState;
            if (!row.IsNullOrMissing("DateAded")) c.DateAded = r.DateAded;
            if (!row.IsNullOrMissing("LastModified")) c.LastModified = r.LastModified;            
            if (!row.IsNullOrMissing("Title")) c.Title = r.Title;
            if (!row.IsNullOrMissing("FirstName")) c.FirstName = r.FirstName;
            if (!row.IsNullOrMissing("MiddleName")) c.MiddleName = r.MiddleName;
            if (!row.IsNullOrMissing("LastName")) c.LastName = r.LastName;
            if (!row.IsNullOrMissing("Suffix")) c.Suffix = r.Suffix;
            if (!row.IsNullOrMissing("DateOfBirth")) c.DateOfBirth = r.DateOfBirth;
            if (!row.IsNullOrMissing("Gender")) c.Gender = r.Gender;
            if (!row.IsNullOrMissing("TaxId")) c.TaxId = Decode(r.TaxId);

            return c;
        }
        #endregion
    }
}
