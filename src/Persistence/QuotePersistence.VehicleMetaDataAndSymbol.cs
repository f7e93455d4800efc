/*
 * Turns database rows into vehicle metadata and vehicle symbol entities, each resolved from the
 * service locator and filled column by column, so a missing or null column leaves that property at
 * the resolved instance's starting value.
 */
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
			// Dynamic access converts each column value to the property's type at run time, so a
			// type mismatch fails then rather than at compile time.
			dynamic r = row.AsDynamic();

			IMetaData entity = ServiceLocator.Instance().GetService<IMetaData>();

			if (!row.IsNullOrMissing("VehicleMetaDataId"))
			{
				entity.MetaDataId = r.VehicleMetaDataId;
			}
			if (!row.IsNullOrMissing("VehicleId"))
			{
				// The vehicle's id becomes the metadata's parent link.
				entity.ParentId = r.VehicleId;
			}
			if (!row.IsNullOrMissing("IsDeleted"))
			{
				entity.IsDeleted = r.IsDeleted;
			}
			if (!row.IsNullOrMissing("DataName"))
			{
				entity.DataName = r.DataName;
			}
			if (!row.IsNullOrMissing("DataValue"))
			{
				entity.DataValue = r.DataValue;
			}
			if (!row.IsNullOrMissing("DateAdded"))
			{
				entity.DateAdded = r.DateAdded;
			}
			if (!row.IsNullOrMissing("LastModified"))
			{
				entity.LastModified = r.LastModified;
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
				// The cast does not check that the integer is a defined VehicleSymbolType member,
				// so any stored value passes through.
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
