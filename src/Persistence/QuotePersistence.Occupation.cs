/*
 * Maps one data row onto an occupation entity, copying each listed column that is present and
 * non-null onto the matching property.
 */
using System;
using System.Data.SqlClient;
using System.Data;

using CysaRio.Helpers;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Services;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        public virtual IOccupation BuildOccupation(DataRow row)
        {
            // Resolved through the service locator rather than constructed, so the concrete type
            // is whichever implementation is registered for IOccupation.
            var occupation =  ServiceLocator.Instance().GetService<IOccupation>();
            dynamic d = row.AsDynamic();

            // Each column has its own guard, so when IsNullOrMissing reports a column, that
            // property keeps the new instance's starting value instead of failing the cast.
            if (!row.IsNullOrMissing("OccupationId")) occupation.OccupationId = (int)d.OccupationId;
            if (!row.IsNullOrMissing("DriverId")) occupation.DriverId = (int)d.DriverId;
            if (!row.IsNullOrMissing("CategoryId")) occupation.CategoryId = (int)d.CategoryId;
            if (!row.IsNullOrMissing("SubCategoryId")) occupation.SubCategoryId = (int)d.SubCategoryId;
            if (!row.IsNullOrMissing("EmployerName")) occupation.EmployerName = (string)d.EmployerName;
            if (!row.IsNullOrMissing("IsDeleted")) occupation.IsDeleted = (bool)d.IsDeleted;
            if (!row.IsNullOrMissing("DateAdded")) occupation.DateAdded = (DateTime)d.DateAdded;
            if (!row.IsNullOrMissing("LastModified")) occupation.LastModified = (DateTime)d.LastModified;

            // Address columns are read with Field<string> rather than through the dynamic view,
            // behind the same per-column guard.
            if (!row.IsNullOrMissing("Address1")) occupation.Address1 = row.Field<string>("Address1");
            if (!row.IsNullOrMissing("Address2")) occupation.Address2 = row.Field<string>("Address2");
            if (!row.IsNullOrMissing("City")) occupation.City = row.Field<string>("City");
            if (!row.IsNullOrMissing("County")) occupation.County = row.Field<string>("County");
            if (!row.IsNullOrMissing("State")) occupation.State = row.Field<string>("State");
            if (!row.IsNullOrMissing("PostalCode")) occupation.PostalCode = row.Field<string>("PostalCode");
            if (!row.IsNullOrMissing("ZipFour")) occupation.ZipFour = row.Field<string>("ZipFour");

            // The entity is returned even when no column was copied, so callers get an unfilled
            // instance rather than null.
            return occupation;
        }

    }
}
