/*
 * Turns database rows into metadata objects, with one builder for policy rows and one for driver
 * rows. Both ask the service locator for an IMetaData instance, copy across each column that
 * passes the IsNullOrMissing guard, and return it. They differ only in which columns feed
 * MetaDataId and ParentId, and the shared columns map the same way.
 */
using System.Data;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Framework;
using CysaRio.Helpers;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        virtual public IMetaData BuildPolicyMetaData(DataRow row)
        {
            // Column values are read through the dynamic wrapper, so each one is converted to its
            // property's type only at run time, and a mismatched column type throws there.
            dynamic r = row.AsDynamic();
            IMetaData metaData = ServiceLocator.Instance().GetService<IMetaData>();

            // When a guard's check fails, the property keeps whatever value the located instance
            // started with.
            if (!row.IsNullOrMissing("PolicyMetaDataId"))
                metaData.MetaDataId = r.PolicyMetaDataId;

            if (!row.IsNullOrMissing("PolicyId"))
                metaData.ParentId = r.PolicyId;

            if (!row.IsNullOrMissing("IsDeleted"))
                metaData.IsDeleted = r.IsDeleted;

            if (!row.IsNullOrMissing("DataName"))
                metaData.DataName = r.DataName;

            if (!row.IsNullOrMissing("DataValue"))
                metaData.DataValue = r.DataValue;

            if (!row.IsNullOrMissing("DateAdded"))
                metaData.DateAdded = r.DateAdded;

            if (!row.IsNullOrMissing("LastModified"))
                metaData.LastModified = r.LastModified;

            return metaData;
        }
        virtual public IMetaData BuildDriverMetaData(DataRow row)
        {
            dynamic r = row.AsDynamic();
            IMetaData metaData = ServiceLocator.Instance().GetService<IMetaData>();

            if (!row.IsNullOrMissing("DriverMetaDataId"))
                metaData.MetaDataId = r.DriverMetaDataId;

            // Here ParentId holds the driver's id, where the policy builder stores the policy id.
            if (!row.IsNullOrMissing("DriverId"))
                metaData.ParentId = r.DriverId;

            if (!row.IsNullOrMissing("IsDeleted"))
                metaData.IsDeleted = r.IsDeleted;

            if (!row.IsNullOrMissing("DataName"))
                metaData.DataName = r.DataName;

            if (!row.IsNullOrMissing("DataValue"))
                metaData.DataValue = r.DataValue;

            if (!row.IsNullOrMissing("DateAdded"))
                metaData.DateAdded = r.DateAdded;

            if (!row.IsNullOrMissing("LastModified"))
                metaData.LastModified = r.LastModified;

            return metaData;
        }
    }
}
