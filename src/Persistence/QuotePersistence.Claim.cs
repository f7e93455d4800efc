/*
 * Builds a claim entity from one database row by copying every column that is present and not null
 * onto the same-named property of a fresh claim object. The claim instance comes from the service
 * locator and the row is read through a dynamic view, so each column is fetched by name and
 * converted when assigned. Columns the row lacks, or holds as null, are skipped and leave those
 * properties as the new instance had them.
 */
using System.Data;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Helpers;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence
        :
            AbstractPersistence, 
            IQuotePersistence
    {
        public virtual IClaim BuildClaim( DataRow row )
        {
            // Assignments from this dynamic view are bound at run time, so a column whose value
            // cannot convert to the property's type throws here rather than failing to compile.
            dynamic rowObj = row.AsDynamic();
            // The concrete claim type is whatever the service locator supplies for IClaim, so its
            // starting property values decide what skipped columns end up as.
            IClaim claim = ServiceLocator.Instance().GetService<IClaim>();

            // Each guard lets a query that selects only some columns still build a partial claim;
            // a row without LossDate, for example, leaves LossDate untouched.
            if(!row.IsNullOrMissing("ClaimId"))
          		claim.ClaimId = rowObj.ClaimId;

          	if(!row.IsNullOrMissing("QuoteId"))
          		claim.QuoteId = rowObj.QuoteId;

          	if(!row.IsNullOrMissing("Uuid"))
          		claim.Uuid = rowObj.Uuid;

          	if(!row.IsNullOrMissing("CarrierId"))
          		claim.CarrierId = rowObj.CarrierId;

          	if(!row.IsNullOrMissing("ClaimAssociation"))
          		claim.ClaimAssociation = rowObj.ClaimAssociation;

          	if(!row.IsNullOrMissing("ClaimSequenceNumber"))
          		claim.ClaimSequenceNumber = rowObj.ClaimSequenceNumber;

          	if(!row.IsNullOrMissing("ClaimNumber"))
          		claim.ClaimNumber = rowObj.ClaimNumber;

          	if(!row.IsNullOrMissing("CLUEFileNumber"))
          		claim.CLUEFileNumber = rowObj.CLUEFileNumber;

          	if(!row.IsNullOrMissing("AtFaultIndicator"))
          		claim.AtFaultIndicator = rowObj.AtFaultIndicator;

          	if(!row.IsNullOrMissing("DriverChallengeable"))
          		claim.DriverChallengeable = rowObj.DriverChallengeable;

          	if(!row.IsNullOrMissing("FaultChallengeable"))
          		claim.FaultChallengeable = rowObj.FaultChallengeable;

          	if(!row.IsNullOrMissing("Chargeable"))
          		claim.Chargeable = rowObj.Chargeable;

          	if(!row.IsNullOrMissing("LossDate"))
          		claim.LossDate = rowObj.LossDate;

          	if(!row.IsNullOrMissing("IsSubject"))
          		claim.IsSubject = rowObj.IsSubject;

          	if(!row.IsNullOrMissing("ViolationAssigned"))
          		claim.ViolationAssigned = rowObj.ViolationAssigned;

          	if(!row.IsNullOrMissing("SourceId"))
          		claim.SourceId = rowObj.SourceId;

          	if(!row.IsNullOrMissing("VehicleMake"))
          		claim.VehicleMake = rowObj.VehicleMake;

          	if(!row.IsNullOrMissing("VehicleModel"))
          		claim.VehicleModel = rowObj.VehicleModel;

          	if(!row.IsNullOrMissing("VehicleVIN"))
          		claim.VehicleVIN = rowObj.VehicleVIN;

          	if(!row.IsNullOrMissing("PolicyHolderNumber"))
          		claim.PolicyHolderNumber = rowObj.PolicyHolderNumber;

          	if(!row.IsNullOrMissing("OperatorNumber"))
          		claim.OperatorNumber = rowObj.OperatorNumber;

          	if(!row.IsNullOrMissing("IsDeleted"))
          		claim.IsDeleted = rowObj.IsDeleted;

          	if(!row.IsNullOrMissing("DateAdded"))
          		claim.DateAdded = rowObj.DateAdded;

          	if(!row.IsNullOrMissing("LastModified"))
          		claim.LastModified = rowObj.LastModified;

            // A claim is returned even when no column matched.
            return claim;
        }
    }
}
