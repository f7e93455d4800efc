/*
 * Turns one query result row into an agency office entity, copying each column onto the entity
 * only when the row guard lets it through. The entity comes from the service locator, and columns
 * that are skipped keep whatever value that instance starts with. The method is virtual, so a
 * subclass can override it to change the mapping.
 */
using System;
using System.Data;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Entities;
using CysaRio.Helpers;


namespace CysaRio.AlmeLio.Persistence
{
    public partial class AgencyPersistence : AbstractPersistence, IAgencyPersistence
    {

        #region Protected Methods


        /// <summary>
        /// The row may come from any query that yields office columns, because each column is
        /// checked by name before it is read.
        /// </summary>
        protected virtual IAgencyOffice BuildAgencyOffice(DataRow row)
        {
            // The dynamic wrapper lets columns be read as members such as r.OfficeId, resolved at
            // run time, so a misspelled name fails only when that line runs.
            dynamic r = row.AsDynamic();
            // The entity instance is supplied by the locator rather than constructed here, so the
            // concrete office type is chosen by its registration.
            IAgencyOffice entity = Locator.GetService<IAgencyOffice>();

            // Every guard pairs a column name with one property; a cast runs only when the stored
            // value can convert to the property type.
            if (!row.IsNullOrMissing("OfficeId")) { entity.OfficeId = (int)r.OfficeId; }
            if (!row.IsNullOrMissing("AgencyId")) { entity.AgencyId = (int)r.AgencyId; }
            if (!row.IsNullOrMissing("OfficeName")) { entity.OfficeName = (string)r.OfficeName; }
            if (!row.IsNullOrMissing("OfficeCode")) { entity.OfficeCode = (string)r.OfficeCode; }
            if (!row.IsNullOrMissing("PrimaryContact")) { entity.PrimaryContact = (string)r.PrimaryContact; }
            if (!row.IsNullOrMissing("PrimaryContactEmail")) { entity.PrimaryContactEmail = (string)r.PrimaryContactEmail; }
            // Several columns map to differently named properties: OfficeAddress1 to Address1,
            // OfficeZipCode to PostalCode, MailingZipCode to MailingZip, OfficeCounty to County
            // and OfficeZipFour to ZipFour.
            if (!row.IsNullOrMissing("OfficeAddress1")) { entity.Address1 = (string)r.OfficeAddress1; }
            if (!row.IsNullOrMissing("OfficeAddress2")) { entity.Address2 = (string)r.OfficeAddress2; }
            if (!row.IsNullOrMissing("OfficeCity")) { entity.City = (string)r.OfficeCity; }
            if (!row.IsNullOrMissing("OfficeState")) { entity.State = (string)r.OfficeState; }
            if (!row.IsNullOrMissing("OfficeZipCode")) { entity.PostalCode = (string)r.OfficeZipCode; }
            if (!row.IsNullOrMissing("OfficePhone")) { entity.OfficePhone = (string)r.OfficePhone; }
            if (!row.IsNullOrMissing("OfficeFax")) { entity.OfficeFax = (string)r.OfficeFax; }
            if (!row.IsNullOrMissing("MailingAddress1")) { entity.MailingAddress1 = (string)r.MailingAddress1; }
            if (!row.IsNullOrMissing("MailingAddress2")) { entity.MailingAddress2 = (string)r.MailingAddress2; }
            if (!row.IsNullOrMissing("MailingCity")) { entity.MailingCity = (string)r.MailingCity; }
            if (!row.IsNullOrMissing("MailingState")) { entity.MailingState = (string)r.MailingState; }
            if (!row.IsNullOrMissing("MailingZipCode")) { entity.MailingZip = (string)r.MailingZipCode; }
            if (!row.IsNullOrMissing("DateAdded")) { entity.DateAdded = (DateTimeOffset)r.DateAdded; }
            if (!row.IsNullOrMissing("LastModified")) { entity.LastModified = (DateTimeOffset)r.LastModified; }
            if (!row.IsNullOrMissing("IsDeleted")) { entity.IsDeleted = (bool)r.IsDeleted; }
            if (!row.IsNullOrMissing("IsEnabled")) { entity.IsEnabled = (bool)r.IsEnabled; }
            if (!row.IsNullOrMissing("LocationNumber")) { entity.LocationNumber = (int)r.LocationNumber; }
            if (!row.IsNullOrMissing("StatusId")) { entity.StatusId = (int)r.StatusId; }
            if (!row.IsNullOrMissing("RegionId")) { entity.RegionId = (int)r.RegionId; }
            if (!row.IsNullOrMissing("OfficeCounty")) { entity.County = (string)r.OfficeCounty; }
            if (!row.IsNullOrMissing("MailingZipFour")) { entity.MailingZipFour = (string)r.MailingZipFour; }
            if (!row.IsNullOrMissing("MailingCounty")) { entity.MailingCounty = (string)r.MailingCounty; }
            // Coordinates go through ToString and Double.Parse, so any numeric column type works;
            // for example, a decimal 41.5 becomes "41.5" and then 41.5, both steps using the
            // current culture.
            if (!row.IsNullOrMissing("MailingLatitude")) { entity.MailingLatitude = Double.Parse(r.MailingLatitude.ToString()); }
            if (!row.IsNullOrMissing("MailingLongitude")) { entity.MailingLongitude = Double.Parse(r.MailingLongitude.ToString()); }
            if (!row.IsNullOrMissing("MailingPhoneNumber")) { entity.MailingPhoneNumber = (string)r.MailingPhoneNumber; }
            if (!row.IsNullOrMissing("MailingFaxNumber")) { entity.MailingFaxNumber = (string)r.MailingFaxNumber; }
            if (!row.IsNullOrMissing("OfficeLatitude")) {  
                entity.Latitude = double.Parse(r.OfficeLatitude.ToString()); 
            } 
            if (!row.IsNullOrMissing("OfficeLongitude")) { 
                entity.Longitude = double.Parse(r.OfficeLongitude.ToString()); 
            }
            
            if (!row.IsNullOrMissing("OfficeZipFour")) { entity.ZipFour = (string)r.OfficeZipFour; }
            if (!row.IsNullOrMissing("Uuid")) { entity.Uuid = (string)r.Uuid; }
            // Field<T> unboxes to exactly T and throws on a type mismatch; the guard keeps it from
            // seeing a null value.
            if (!row.IsNullOrMissing("InheritAgencyCode")) { entity.InheritAgencyCode = row.Field<bool>("InheritAgencyCode"); }
            if (!row.IsNullOrMissing("IsDefault")) { entity.IsDefault = row.Field<bool>("IsDefault"); }
            if (!row.IsNullOrMissing("AuthorityProfileId")) { entity.AuthorityProfileId = row.Field<int>("AuthorityProfileId"); }

            // Columns the row lacks leave their properties at the located instance's values.
            return entity;
        }




        #endregion
    }
}
