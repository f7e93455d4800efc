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
            dynamic drdr = row.AsDynamic();
            IMetaData md = ServiceLocator.Instance().GetService<IMetaData>();

            if (!row.IsNullOrMissing("PolicyMetaDataId"))
                md.MetaDataId = drdr.PolicyMetaDataId;

            if (!row.IsNullOrMissing("PolicyId"))
                md.ParentId = drdr.PolicyId;

            if (!row.IsNullOrMissing("IsDeleted"))
                md.IsDeleted = drdr.IsDeleted;

            if (!row.IsNullOrMissing("DataName"))
                md.DataName = drdr.DataName;

            if (!row.IsNullOrMissing("DataValue"))
                md.DataValue = drdr.DataValue;

            if (!row.IsNullOrMissing("DateAdded"))
                md.DateAdded = drdr.DateAdded;

            if (!row.IsNullOrMissing("LastModified"))
                md.LastModified = drdr.LastModified;

            return md;
        }
        virtual public IMetaData BuildDriverMetaData(DataRow row)
        {
            dynamic drdr = row.AsDynamic();
            IMetaData md = ServiceLocator.Instance().GetService<IMetaData>();

            if (!row.IsNullOrMissing("DriverMetaDataId"))
                md.MetaDataId = drdr.DriverMetaDataId;

            if (!row.IsNullOrMissing("DriverId"))
                md.ParentId = drdr.DriverId;

            if (!row.IsNullOrMissing("IsDeleted"))
                md.IsDeleted = drdr.IsDeleted;

            if (!row.IsNullOrMissing("DataName"))
                md.DataName = drdr.DataName;

            if (!row.IsNullOrMissing("DataValue"))
                md.DataValue = drdr.DataValue;

            if (!row.IsNullOrMissing("DateAdded"))
                md.DateAdded = drdr.DateAdded;

            if (!row.IsNullOrMissing("LastModified"))
                md.LastModified = drdr.LastModified;

            return md;
        }
    }
}
