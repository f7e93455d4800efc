/*
 * Stores a party with an interest in a vehicle, with its address and coordinates, and compares
 * that address with any other addressable record.
 */
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class AdditionalInterest : IAdditionalInterest
    {
		public virtual int AdditionalInterestId { get; set; }
		public virtual int VehicleId { get; set; }
		public virtual int ListId { get; set; }
		public virtual int InterestTypeId { get; set; }
		public virtual bool IsDeleted { get; set; }
		public virtual string Uuid { get; set; }
		public virtual string Name { get; set; }
		public virtual System.DateTime DateAdded { get; set; }
		public virtual System.DateTime LastModified { get; set; }
		public virtual string Address1 { get; set; }
		public virtual string Address2 { get; set; }
		public virtual string City { get; set; }
		public virtual string County { get; set; }
		public virtual string State { get; set; }
		public virtual string PostalCode { get; set; }
		public virtual double Latitude { get; set; }
		public virtual double Longitude { get; set; }
		public virtual string ZipFour { get; set; }
		public virtual int DiamondId { get; set; }

        /// <summary>
        /// Compares only Address1, City, County and State, using ordinal, case-sensitive equality.
        /// Address2, PostalCode, ZipFour and the coordinates are ignored, so two records that
        /// differ only by postal code count as the same address. Two null values in a field compare
        /// equal, and a null address2 throws NullReferenceException.
        /// </summary>
        public virtual bool SameAddress(IAddressable address2)
        {
            if (!string.Equals(this.Address1, address2.Address1))
                return false;

            if (!string.Equals(this.City, address2.City))
                return false;

            if (!string.Equals(this.County, address2.County))
                return false;

            if (!string.Equals(this.State, address2.State))
                return false;

            return true;
        }
    }
}
