/*
 * Holds one numbered address on a quote with its coordinates, verification and geocode hashes and
 * offset timestamps, and compares itself with any other IAddressable through SameAddress.
 */
using System;
using CysaRio.Framework;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class Location : ILocation, IAddressable
    {
        public virtual int LocationId { get; set; }
        public virtual int LocationNumber { get; set; }
        public virtual int QuoteId { get; set; }
        public virtual string Address1 { get; set; }
        public virtual string Address2 { get; set; }
        public virtual string City { get; set; }
        public virtual string County { get; set; }
        public virtual string State { get; set; }
        public virtual string PostalCode { get; set; }

        public virtual bool IsDeleted { get; set; }
        public virtual string VerifiedHash { get; set; }
        public virtual double Longitude { get; set; }
        public virtual double Latitude { get; set; }
        
        public virtual string GeoCodeHash { get; set; }       

        public virtual string Uuid { get; set; }

        public virtual DateTimeOffset DateAdded { get; set; }
        public virtual DateTimeOffset LastModified { get; set; }        

        public virtual bool VerificationOverride { get; set; }

        public virtual string ZipFour { get; set; }

        /// <summary>
        /// Compares Address1, City and State ignoring case under the current culture, but compares
        /// PostalCode exactly. Address2, County and ZipFour are ignored, so two units at one street
        /// address match. A null field on this instance throws because Equals is called on it,
        /// while a null field on address2 just returns false.
        /// </summary>
        public virtual bool SameAddress(IAddressable address2)
        {
            if (!this.Address1.Equals(address2.Address1, StringComparison.CurrentCultureIgnoreCase)) { return false; }
            if (!this.City.Equals(address2.City, StringComparison.CurrentCultureIgnoreCase)) { return false; }
            if (!this.State.Equals(address2.State, StringComparison.CurrentCultureIgnoreCase)) { return false; }
            // Uses an ordinal comparison, so "12345" and "12345-6789" do not match.
            if (!this.PostalCode.Equals(address2.PostalCode)) { return false; }
            return true;
        }
    }
}
