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

        public bool SameAddress(IAddressable address2)
        {
            return Address1.Equals(address2.Address1) && 
                   Address2.Equals(address2.Address2) && 
                   City.Equals(address2.City) && 
                   County.Equals(address2.County) && 
                   State.Equals(address2.State) && 
                   PostalCode.Equals(address2.PostalCode);

        }
    }
}
