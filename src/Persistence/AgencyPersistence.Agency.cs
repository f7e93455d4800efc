/*
 * Maps one data row onto an agency entity obtained from the service locator. Each column is copied
 * only when the row has it with a non-null value, and three account-related columns go through
 * Decrypt first.
 */
using CysaRio.Framework.Entities;
using CysaRio.Helpers;
using CysaRio.Framework.Persistence;
using System.Data.SqlClient;
using System.Data;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class AgencyPersistence : AbstractPersistence, IAgencyPersistence
    {
        /// <summary>
        /// Virtual, so a derived persistence class can change how rows become agencies.
        /// </summary>
        protected virtual IAgency BuildAgency(DataRow row)
        {
            // The dynamic view lets each column be read as a property; an assignment whose value
            // does not fit the target property's type fails at runtime, not at compile time.
            dynamic dr = row.AsDynamic();
            // The instance comes from the locator, not from new, so its concrete type depends on
            // what is registered for IAgency.
            var retval = Locator.GetService<IAgency>();
            
            // Each guard skips absent or null columns, so rows from queries that select only some
            // columns still map; skipped properties keep whatever value the located instance
            // starts with.
            if (!row.IsNullOrMissing("AgencyId"))
                retval.AgencyId = dr.AgencyId;
                
            if (!row.IsNullOrMissing("Uuid"))
                retval.Uuid = dr.Uuid;
                
            if (!row.IsNullOrMissing("DisplayName"))
                retval.DisplayName = dr.DisplayName;
                
            if (!row.IsNullOrMissing("AgencyCode"))
                retval.AgencyCode = dr.AgencyCode;
                
            if (!row.IsNullOrMissing("RegionId"))
                retval.RegionId = dr.RegionId;
                
            if (!row.IsNullOrMissing("AgencyStatusId"))
                retval.AgencyStatusId = dr.AgencyStatusId;
                
            if (!row.IsNullOrMissing("BusinessTypeId"))
                retval.BusinessTypeId = dr.BusinessTypeId;
                
            if (!row.IsNullOrMissing("LicenseNumber"))
                retval.LicenseNumber = dr.LicenseNumber;
                
            // Only TaxId, TrustAccountNumber and CommissionAccountNumber pass through Decrypt; the
            // routing numbers are assigned as read.
            if (!row.IsNullOrMissing("TaxId"))
                retval.TaxId = Decrypt(dr.TaxId);
                
            if (!row.IsNullOrMissing("EandOExpirationDate"))
                retval.EandOExpirationDate = dr.EandOExpirationDate;
                
            if (!row.IsNullOrMissing("TrustAccountNumber"))
                retval.TrustAccountNumber = Decrypt(dr.TrustAccountNumber);
                
            if (!row.IsNullOrMissing("TrustRoutingNumber"))
                retval.TrustRoutingNumber = dr.TrustRoutingNumber;
                
            if (!row.IsNullOrMissing("CommissionAccountNumber"))
                retval.CommissionAccountNumber = Decrypt(dr.CommissionAccountNumber);
                
            if (!row.IsNullOrMissing("CommissionRoutingNumber"))
                retval.CommissionRoutingNumber = dr.CommissionRoutingNumber;
                
            if (!row.IsNullOrMissing("DateAppointed"))
                retval.DateAppointed = dr.DateAppointed;
                
            if (!row.IsNullOrMissing("IsDeleted"))
                retval.IsDeleted = dr.IsDeleted;
                
            if (!row.IsNullOrMissing("IsEnabled"))
                retval.IsEnabled = dr.IsEnabled;
                
            if (!row.IsNullOrMissing("DbaName"))
                retval.DbaName = dr.DbaName;
                
            if (!row.IsNullOrMissing("PrimaryContactName"))
                retval.PrimaryContactName = dr.PrimaryContactName;
                
            if (!row.IsNullOrMissing("Email"))
                retval.Email = dr.Email;
                
            if (!row.IsNullOrMissing("AuthorityProfileId"))
                retval.AuthorityProfileId = dr.AuthorityProfileId;
                
            // A row with none of these columns still yields a non-null agency with no fields set
            // from the row.
            return retval;
        }
    }
}
