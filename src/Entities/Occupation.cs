/*
 * Describes a driver's employer and workplace address with coordinates, and compares that address
 * with another IAddressable through SameAddress.
 */
using System;
using CysaRio.Framework;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class Occupation : IOccupation, IAddressable
    {
        public virtual int OccupationId { get; set; }
        public virtual int DriverId { get; set; }
        public virtual int CategoryId { get; set; }
        public virtual int SubCategoryId { get; set; }
        public virtual string EmployerName { get; set; }
        public virtual string Address1 { get; set; }
        public virtual string Address2 { get; set; }
        public virtual string City { get; set; }
        public virtual string County { get; set; }
        public virtual string State { get; set; }
        public virtual string PostalCode { get; set; }
        public virtual double Latitude { get; set; }
        public virtual double Longitude { get; set; }
        public virtual string ZipFour { get; set; }
        public virtual bool IsDeleted { get; set; }        
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }

        /// <summary>
        /// Unlike Location.SameAddress, this compares Address1, Address2, City, County, State and
        /// PostalCode, all case-sensitively. It uses static string.Equals, so two null fields count
        /// as equal and no null field throws. "Main St" against "MAIN ST" returns false. ZipFour
        /// and the coordinates are not compared, and a null address2 still throws.
        /// </summary>
        public bool SameAddress(IAddressable address2)
        {
            return string.Equals(Address1, address2.Address1) && 
                   string.Equals(Address2, address2.Address2) && 
                   string.Equals(City, address2.City) && 
                   string.Equals(County, address2.County) && 
                   string.Equals(State, address2.State) && 
                   string.Equals(PostalCode, address2.PostalCode);

        }
    }
}
