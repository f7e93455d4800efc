/*
 * Builds a custom equipment object from one data row. It takes a fresh instance from the service
 * locator, then copies each column into the matching property. Columns that are null or absent are
 * skipped, so those properties keep whatever value the new instance starts with.
 */
using System;
using System.Data;
using CysaRio.AlmeLio.Persistence;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Helpers;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        public virtual ICustomEquipment BuildCustomEquipment(DataRow row)
        {
            var customEq = ServiceLocator.Instance().GetService<ICustomEquipment>();
            // Each cast below is resolved at runtime, so a column whose value cannot convert to
            // the property's type throws rather than being skipped.
            dynamic d = row.AsDynamic();

            // The null-or-missing check comes before each read, so a DBNull or absent column never
            // reaches a cast.
            if (!row.IsNullOrMissing("CustomEquipmentId"))
                customEq.CustomEquipmentId = (int)d.CustomEquipmentId;

            if (!row.IsNullOrMissing("VehicleId"))
                customEq.VehicleId = (int)d.VehicleId;

            if (!row.IsNullOrMissing("ItemDescription"))
                customEq.ItemDescription = (string)d.ItemDescription;

            if (!row.IsNullOrMissing("ItemValue"))
                customEq.ItemValue = (decimal)d.ItemValue;

            if (!row.IsNullOrMissing("IsDeleted"))
                customEq.IsDeleted = (bool)d.IsDeleted;

            if (!row.IsNullOrMissing("DateAdded"))
                customEq.DateAdded = (DateTime)d.DateAdded;

            if (!row.IsNullOrMissing("LastModified"))
                customEq.LastModified = (DateTime)d.LastModified;

            if (!row.IsNullOrMissing("Uuid"))
                customEq.Uuid = (string)d.Uuid;

            // The object is returned even when no column matched, leaving only its starting
            // values.
            return customEq;
        }
    }
}
