/*
 * Builds a producer entity from one data row, resolving the instance from the service locator and
 * copying each column into the matching property. Every column is behind a null-or-missing check,
 * so a row from a narrower query still maps. The stored password passes through Decrypt on the way
 * in.
 */
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Helpers;
using System.Data;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class AgencyPersistence : AbstractPersistence, IAgencyPersistence
    {
        /// <summary>
        /// Protected and virtual, so a derived persistence class can override how a row becomes a
        /// producer.
        /// </summary>
        protected virtual IProducer BuildProducer(DataRow row)
        {
            // The dynamic view binds each column value to its property at runtime, so a type
            // mismatch fails only when that line executes.
            dynamic dataRow = row.AsDynamic();
            // Each call gets its instance from the locator, so whichever IProducer implementation
            // is registered receives the values.
            var producer = Locator.GetService<IProducer>();

            // A skipped column leaves the property at whatever value the resolved instance already
            // holds.
            if (!row.IsNullOrMissing("AgencyId"))
                producer.AgencyId = dataRow.AgencyId;

            if (!row.IsNullOrMissing("ProducerId"))
                producer.ProducerId = dataRow.ProducerId;

            if (!row.IsNullOrMissing("OfficeId"))
                producer.OfficeId = dataRow.OfficeId;

            if (!row.IsNullOrMissing("AuthorityProfileId"))
                producer.AuthorityProfileId = dataRow.AuthorityProfileId;

            if (!row.IsNullOrMissing("ProducerCode"))
                producer.ProducerCode = dataRow.ProducerCode;

            if (!row.IsNullOrMissing("CellPhone"))
                producer.CellPhone = dataRow.CellPhone;

            if (!row.IsNullOrMissing("OfficePhone"))
                producer.OfficePhone = dataRow.OfficePhone;

            if (!row.IsNullOrMissing("Email"))
                producer.Email = dataRow.Email;

            if (!row.IsNullOrMissing("IsEnabled"))
                producer.IsEnabled = dataRow.IsEnabled;

            if (!row.IsNullOrMissing("DateAdded"))
                producer.DateAdded = dataRow.DateAdded;

            if (!row.IsNullOrMissing("LastModified"))
                producer.LastModified = dataRow.LastModified;

            if (!row.IsNullOrMissing("IsDeleted"))
                producer.IsDeleted = dataRow.IsDeleted;

            if (!row.IsNullOrMissing("Login"))
                producer.Login = dataRow.Login;

            // Unlike the other columns, the stored password is passed to Decrypt before
            // assignment.
            if (!row.IsNullOrMissing("Password"))
                producer.Password = Decrypt(dataRow.Password);

            if (!row.IsNullOrMissing("StatusId"))
                producer.StatusId = dataRow.StatusId;

            if (!row.IsNullOrMissing("FirstName"))
                producer.FirstName = dataRow.FirstName;

            if (!row.IsNullOrMissing("LastName"))
                producer.LastName = dataRow.LastName;

            if (!row.IsNullOrMissing("Uuid"))
                producer.Uuid = dataRow.Uuid;

            if (!row.IsNullOrMissing("DisplayName"))
                producer.DisplayName = dataRow.DisplayName;

            if (!row.IsNullOrMissing("InheritAgencyCode"))
                producer.InheritAgencyCode = dataRow.InheritAgencyCode;

            // This column alone is read through the typed Field<bool> call rather than the dynamic
            // row.
            if (!row.IsNullOrMissing("IsDefault"))
                producer.IsDefault = row.Field<bool>("IsDefault");

            return producer;
        }
    }
}
