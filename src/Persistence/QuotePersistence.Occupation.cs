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
            var m =  ServiceLocator.Instance().GetService<IOccupation>();
            dynamic d = row.AsDynamic();

            if (!row.IsNullOrMissing("OccupationId")) m.OccupationId = (int)d.OccupationId;
            if (!row.IsNullOrMissing("DriverId")) m.DriverId = (int)d.DriverId;
            if (!row.IsNullOrMissing("CategoryId")) m.CategoryId = (int)d.CategoryId;
            if (!row.IsNullOrMissing("SubCategoryId")) m.SubCategoryId = (int)d.SubCategoryId;
            if (!row.IsNullOrMissing("EmployerName")) m.EmployerName = (string)d.EmployerName;
            if (!row.IsNullOrMissing("IsDeleted")) m.IsDeleted = (bool)d.IsDeleted;
            if (!row.IsNullOrMissing("DateAdded")) m.DateAdded = (DateTime)d.DateAdded;
            if (!row.IsNullOrMissing("LastModified")) m.LastModified = (DateTime)d.LastModified;

            if (!row.IsNullOrMissing("Address1")) m.Address1 = row.Field<string>("Address1");
            if (!row.IsNullOrMissing("Address2")) m.Address2 = row.Field<string>("Address2");
            if (!row.IsNullOrMissing("City")) m.City = row.Field<string>("City");
            if (!row.IsNullOrMissing("County")) m.County = row.Field<string>("County");
            if (!row.IsNullOrMissing("State")) m.State = row.Field<string>("State");
            if (!row.IsNullOrMissing("PostalCode")) m.PostalCode = row.Field<string>("PostalCode");
            if (!row.IsNullOrMissing("ZipFour")) m.ZipFour = row.Field<string>("ZipFour");

            return m;
        }

    }
}
