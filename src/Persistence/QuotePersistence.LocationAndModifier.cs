/*
 * Maps data rows into location and modifier objects for quotes. Each builder asks the service
 * locator for an instance of the interface, then copies only the columns that are present in the
 * row and not null. This lets one mapper serve queries that select different sets of columns. The
 * location builder reads typed values through Field<T>, while the modifier builder reads through a
 * dynamic view of the row.
 */
#region

using System.Data;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Helpers;

#endregion

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        public virtual ILocation BuildLocation(DataRow row)
        {
            // The concrete type comes from whatever is registered for ILocation, so subclasses or
            // tests can change it without touching this mapper.
            ILocation loc = ServiceLocator.Instance().GetService<ILocation>();

            // A missing or null column leaves the property at the value the located instance
            // already holds, rather than throwing.
            if (!row.IsNullOrMissing("LocationId")) loc.LocationId = row.Field<int>("LocationId");

            if (!row.IsNullOrMissing("LocationNumber")) loc.LocationNumber = row.Field<int>("LocationNumber");

            if (!row.IsNullOrMissing("QuoteId")) loc.QuoteId = row.Field<int>("QuoteId");

            if (!row.IsNullOrMissing("Address1")) loc.Address1 = row.Field<string>("Address1");

            if (!row.IsNullOrMissing("Address2")) loc.Address2 = row.Field<string>("Address2");

            if (!row.IsNullOrMissing("City")) loc.City = row.Field<string>("City");

            if (!row.IsNullOrMissing("County")) loc.County = row.Field<string>("County");

            if (!row.IsNullOrMissing("State")) loc.State = row.Field<string>("State");

            if (!row.IsNullOrMissing("PostalCode")) loc.PostalCode = row.Field<string>("PostalCode");

            if (!row.IsNullOrMissing("IsDeleted")) loc.IsDeleted = row.Field<bool>("IsDeleted");

            if (!row.IsNullOrMissing("VerifiedHash")) loc.VerifiedHash = row.Field<string>("VerifiedHash");

            // Field<double> needs the stored value to be a double; a column of another numeric
            // type, such as decimal, throws an InvalidCastException here instead of being
            // converted.
            if (!row.IsNullOrMissing("Longitude")) loc.Longitude = row.Field<double>("Longitude");

            if (!row.IsNullOrMissing("Latitude")) loc.Latitude = row.Field<double>("Latitude");

            if (!row.IsNullOrMissing("GeoCodeHash")) loc.GeoCodeHash = row.Field<string>("GeoCodeHash");

            //DateAdded
            if (!row.IsNullOrMissing("DateAdded")) loc.DateAdded = row.Field<System.DateTime>("DateAdded");

            //LastModified
            if (!row.IsNullOrMissing("LastModified")) loc.LastModified = row.Field<System.DateTime>("LastModified");

            if (!row.IsNullOrMissing("Uuid")) loc.Uuid = row.Field<string>("Uuid");

            // VerificationOverride - bool
            if (!row.IsNullOrMissing("VerificationOverride")) loc.VerificationOverride = row.Field<bool>("VerificationOverride");

            // Zipfour
            if (!row.IsNullOrMissing("ZipFour")) loc.ZipFour = row.Field<string>("ZipFour");

            return loc;
        }

        /// <summary>
        /// Same present-and-non-null rule as BuildLocation, but values are read through dynamic
        /// member access.
        /// </summary>
        public virtual IModifier BuildModifier(DataRow row)
        {
            dynamic dataRow = row.AsDynamic(); // Makes it easier to assign data with out a bunch of integer casting / nullable statements
            IModifier modifier = ServiceLocator.Instance().GetService<IModifier>();

            // Because dataRow is dynamic, each assignment is bound at runtime, so a type mismatch
            // between a column and its property only fails when this line runs.
            if (!row.IsNullOrMissing("ModifierId")) modifier.ModifierId = dataRow.ModifierId;

            if (!row.IsNullOrMissing("QuoteId")) modifier.QuoteId = dataRow.QuoteId;

            if (!row.IsNullOrMissing("ModifierTypeId")) modifier.ModifierTypeId = dataRow.ModifierTypeId;

            if (!row.IsNullOrMissing("ModifierScopeId")) modifier.ModifierScopeId = dataRow.ModifierScopeId;

            if (!row.IsNullOrMissing("ModifierReference")) modifier.ModifierReference = dataRow.ModifierReference;

            if (!row.IsNullOrMissing("IsDeleted")) modifier.IsDeleted = dataRow.IsDeleted;

            if (!row.IsNullOrMissing("DateAdded")) modifier.DateAdded = dataRow.DateAdded;

            if (!row.IsNullOrMissing("LastModified")) modifier.LastModified = dataRow.LastModified;

            return modifier;
        }
    }
}
