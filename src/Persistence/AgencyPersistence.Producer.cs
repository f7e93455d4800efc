using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Helpers;
using System.Data;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class AgencyPersistence : AbstractPersistence, IAgencyPersistence
    {
        protected virtual IProducer BuildProducer(DataRow row)
        {
            dynamic dataRow = row.AsDynamic();
            var agency = Locator.GetService<IProducer>();

            if (!row.IsNullOrMissing("AgencyId"))
                agency.AgencyId = dataRow.AgencyId;

            if (!row.IsNullOrMissing("ProducerId"))
                agency.ProducerId = dataRow.ProducerId;

            if (!row.IsNullOrMissing("OfficeId"))
                agency.OfficeId = dataRow.OfficeId;

            if (!row.IsNullOrMissing("AuthorityProfileId"))
                agency.AuthorityProfileId = dataRow.AuthorityProfileId;

            if (!row.IsNullOrMissing("ProducerCode"))
                agency.ProducerCode = dataRow.ProducerCode;

            if (!row.IsNullOrMissing("CellPhone"))
                agency.CellPhone = dataRow.CellPhone;

            if (!row.IsNullOrMissing("OfficePhone"))
                agency.OfficePhone = dataRow.OfficePhone;

            if (!row.IsNullOrMissing("Email"))
                agency.Email = dataRow.Email;

            if (!row.IsNullOrMissing("IsEnabled"))
                agency.IsEnabled = dataRow.IsEnabled;

            if (!row.IsNullOrMissing("DateAdded"))
                agency.DateAdded = dataRow.DateAdded;

            if (!row.IsNullOrMissing("LastModified"))
                agency.LastModified = dataRow.LastModified;

            if (!row.IsNullOrMissing("IsDeleted"))
                agency.IsDeleted = dataRow.IsDeleted;

            if (!row.IsNullOrMissing("Login"))
                agency.Login = dataRow.Login;

            if (!row.IsNullOrMissing("Password"))
                agency.Password = Decrypt(dataRow.Password);

            if (!row.IsNullOrMissing("StatusId"))
                agency.StatusId = dataRow.StatusId;

            if (!row.IsNullOrMissing("FirstName"))
                agency.FirstName = dataRow.FirstName;

            if (!row.IsNullOrMissing("LastName"))
                agency.LastName = dataRow.LastName;

            if (!row.IsNullOrMissing("Uuid"))
                agency.Uuid = dataRow.Uuid;

            if (!row.IsNullOrMissing("DisplayName"))
                agency.DisplayName = dataRow.DisplayName;

            if (!row.IsNullOrMissing("InheritAgencyCode"))
                agency.InheritAgencyCode = dataRow.InheritAgencyCode;

            if (!row.IsNullOrMissing("IsDefault"))
                agency.IsDefault = row.Field<bool>("IsDefault");

            return agency;
        }
    }
}
