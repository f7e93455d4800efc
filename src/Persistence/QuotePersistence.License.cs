using System.Data;
using CysaRio.Framework.Entities;
using CysaRio.Helpers;
using CysaRio.Framework;
using CysaRio.Framework.Persistence;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        #region DAL Builders



        public virtual ILicense BuildLicense(DataRow row)
        {
            dynamic data = row.AsDynamic();

            var res = ServiceLocator.Instance().GetService<ILicense>();
            if (!row.IsNullOrMissing("LicenseId")) res.LicenseId = data.LicenseId;
            if (!row.IsNullOrMissing("DriverId")) res.DriverId = data.DriverId;
            if (!row.IsNullOrMissing("LicenseTypeId")) res.LicenseTypeId = data.LicenseTypeId;
            if (!row.IsNullOrMissing("LicenseNumber")) res.LicenseNumber = Decode(data.LicenseNumber);
            if (!row.IsNullOrMissing("LicenseState")) res.LicenseState = data.LicenseState;
            if (!row.IsNullOrMissing("LicenseStatusId")) res.LicenseStatusId = data.LicenseStatusId;
            if (!row.IsNullOrMissing("MVRStatusId")) res.MVRStatusId = data.MVRStatusId;
            if (!row.IsNullOrMissing("VerifiedHash")) res.VerifiedHash = data.VerifiedHash;
            if (!row.IsNullOrMissing("DateLicensed")) res.DateLicensed = data.DateLicensed;
            if (!row.IsNullOrMissing("IntDateLicensed")) res.IntDateLicensed = data.IntDateLicensed;
            if (!row.IsNullOrMissing("IsDeleted")) res.IsDeleted = data.IsDeleted;
            if (!row.IsNullOrMissing("DateAdded")) res.DateAdded = data.DateAdded;
            if (!row.IsNullOrMissing("LastModified")) res.LastModified = data.LastModified;
            if (!row.IsNullOrMissing("MonthsLicensed")) res.MonthsLicensed = data.MonthsLicensed;
            if (!row.IsNullOrMissing("MonthsLicensedInternationally")) res.MonthsLicensedInternationally =data.MonthsLicensedInternationally;

            return res;

        }





        #endregion



    }
}
