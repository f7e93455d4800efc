/*
 * Turns a database row into a license entity: an instance comes from the service locator, then
 * each known column is copied onto it only when the row has that column with a non-null value, so
 * absent columns leave the instance's own values in place.
 */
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



        /// <summary>
        /// Virtual, so a derived persistence class can change how rows map to licenses.
        /// </summary>
        public virtual ILicense BuildLicense(DataRow row)
        {
            // Column reads through this dynamic view are bound at runtime, so type mismatches
            // surface only then.
            dynamic data = row.AsDynamic();

            var license = ServiceLocator.Instance().GetService<ILicense>();
            if (!row.IsNullOrMissing("LicenseId")) license.LicenseId = data.LicenseId;
            if (!row.IsNullOrMissing("DriverId")) license.DriverId = data.DriverId;
            if (!row.IsNullOrMissing("LicenseTypeId")) license.LicenseTypeId = data.LicenseTypeId;
            // The license number is the only column passed through Decode; every other column is
            // copied as read.
            if (!row.IsNullOrMissing("LicenseNumber")) license.LicenseNumber = Decode(data.LicenseNumber);
            if (!row.IsNullOrMissing("LicenseState")) license.LicenseState = data.LicenseState;
            if (!row.IsNullOrMissing("LicenseStatusId")) license.LicenseStatusId = data.LicenseStatusId;
            if (!row.IsNullOrMissing("MVRStatusId")) license.MVRStatusId = data.MVRStatusId;
            if (!row.IsNullOrMissing("VerifiedHash")) license.VerifiedHash = data.VerifiedHash;
            if (!row.IsNullOrMissing("DateLicensed")) license.DateLicensed = data.DateLicensed;
            if (!row.IsNullOrMissing("IntDateLicensed")) license.IntDateLicensed = data.IntDateLicensed;
            if (!row.IsNullOrMissing("IsDeleted")) license.IsDeleted = data.IsDeleted;
            if (!row.IsNullOrMissing("DateAdded")) license.DateAdded = data.DateAdded;
            if (!row.IsNullOrMissing("LastModified")) license.LastModified = data.LastModified;
            if (!row.IsNullOrMissing("MonthsLicensed")) license.MonthsLicensed = data.MonthsLicensed;
            if (!row.IsNullOrMissing("MonthsLicensedInternationally")) license.MonthsLicensedInternationally =data.MonthsLicensedInternationally;

            return license;

        }





        #endregion



    }
}
