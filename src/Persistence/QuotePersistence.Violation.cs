/*
 * Turns one database row into a violation object that is resolved through the service locator.
 * Each known column is copied onto the matching property only when the row has that column with a
 * value. Columns that are absent or null are skipped, so those properties keep whatever the
 * resolved instance starts with. Because the method is virtual, a subclass can override how rows
 * are mapped.
 */
using System.Data;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Helpers;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        public virtual IViolation BuildViolation(DataRow row)
        {
            // Reading columns through a dynamic view means each property assignment is converted
            // at runtime. A column whose value does not fit the property's type fails here when
            // the row is mapped, not at compile time.
            dynamic source = row.AsDynamic();

            // The concrete violation type comes from whatever is registered for IViolation, not
            // from this method.
            var violation = ServiceLocator.Instance().GetService<IViolation>();

            // Every column below uses the same guard. For example, a row with no ConvictionDate
            // column, or a DBNull in it, leaves ConvictionDate untouched instead of failing or
            // assigning null.
            if (!row.IsNullOrMissing("ViolationId"))
            {
                violation.ViolationId = source.ViolationId;
            }
            if (!row.IsNullOrMissing("DriverId"))
            {
                violation.DriverId = source.DriverId;
            }
            if (!row.IsNullOrMissing("SourceId"))
            {
                violation.SourceId = source.SourceId;
            }
            if (!row.IsNullOrMissing("IncidentDate"))
            {
                violation.IncidentDate = source.IncidentDate;
            }
            if (!row.IsNullOrMissing("ConvictionDate"))
            {
                violation.ConvictionDate = source.ConvictionDate;
            }
            if (!row.IsNullOrMissing("DMVPoints"))
            {
                violation.DMVPoints = source.DMVPoints;
            }
            if (!row.IsNullOrMissing("SeverityId"))
            {
                violation.SeverityId = source.SeverityId;
            }
            if (!row.IsNullOrMissing("CausedBI"))
            {
                violation.CausedBI = source.CausedBI;
            }
            if (!row.IsNullOrMissing("FaultChallenged"))
            {
                violation.FaultChallenged = source.FaultChallenged;
            }
            if (!row.IsNullOrMissing("IsDeleted"))
            {
                violation.IsDeleted = source.IsDeleted;
            }
            if (!row.IsNullOrMissing("DateAdded"))
            {
                violation.DateAdded = source.DateAdded;
            }
            if (!row.IsNullOrMissing("LastModified"))
            {
                violation.LastModified = source.LastModified;
            }
            if (!row.IsNullOrMissing("Uuid"))
            {
                violation.Uuid = source.Uuid;
            }
            if (!row.IsNullOrMissing("ViolationListId"))
            {
                violation.ViolationListId = source.ViolationListId;
            }
            if (!row.IsNullOrMissing("Code"))
            {
                violation.Code = source.Code;
            }
            if (!row.IsNullOrMissing("PercentAtFault"))
            {
                violation.PercentAtFault = source.PercentAtFault;
            }
            if (!row.IsNullOrMissing("CanChallenge"))
            {
                violation.CanChallenge = source.CanChallenge;
            }
            if (!row.IsNullOrMissing("ViolationNumber"))
            {
                violation.ViolationNumber = source.ViolationNumber;
            }
            // Any property whose column was skipped still holds the resolved instance's own value.
            return violation;
        }
    }
}
