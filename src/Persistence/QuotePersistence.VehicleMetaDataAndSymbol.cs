using System.Data;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Enums;
using CysaRio.Framework.Persistence;
using CysaRio.Helpers;

namespace CysaRio.AlmeLio.Persistence
{
	public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
	{
		public virtual IMetaData BuildVehicleMetaData(DataRow row)
		{
			dynamic target = row.AsDynamic();

			IMetaData entity = ServiceLocator.Instance().GetService<IMetaData>();

			if (!row.IsNullOrMissing("VehicleMetaDataId"))
			{
				entity.MetaDataId = target.VehicleMetaDataId;
			}
			if (!row.IsNullOrMissing("VehicleId"))
			{
				entity.ParentId = target.VehicleId;
			}
			if (!row.IsNullOrMissing("IsDeleted"))
			{
				entity.IsDeleted = target.IsDeleted;
			}
			if (!row.IsNullOrMissing("DataName"))
			{
				entity.DataName = target.DataName;
			}
			if (!row.IsNullOrMissing("DataValue"))
			{
				entity.DataValue = target.DataValue;
			}
			if (!row.IsNullOrMissing("DateAdded"))
			{
				entity.DateAdded = target.DateAdded;
			}
			if (!row.IsNullOrMissing("LastModified"))
			{
				entity.LastModified = target.LastModified;
			}

			return entity;
		}

		public virtual IVehicleSymbol BuildVehicleSymbol(DataRow row)
		{
			IVehicleSymbol entity = ServiceLocator.Instance().GetService<IVehicleSymbol>();

			if (!row.IsNullOrMissing("VehicleSymbolId"))
			{
				entity.VehicleSymbolId = row.Field<int>("VehicleSymbolId");
			}
			if (!row.IsNullOrMissing("VehicleId"))
			{
				entity.VehicleId = row.Field<int>("VehicleId");
			}
			if (!row.IsNullOrMissing("VehicleSymbolTypeId"))
			{
				entity.VehicleSymbolTypeId = (VehicleSymbolType)row.Field<int>("VehicleSymbolTypeId");
			}
			if (!row.IsNullOrMissing("Value"))
			{
				entity.Value = row.Field<string>("Value");
			}

			return entity;
		}
	}
}
