/*
 * Captures a quote's previous coverage: carrier, expiration date and lapse days, with BiLimit and
 * PdLimit stored as strings rather than numbers.
 */
using System;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class PriorInsurance : IPriorInsurance
    {
        public virtual int PriorInsuranceId { get; set; }
        public virtual int QuoteId { get; set; }        
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual string CarrierName { get; set; }
        public virtual int LapseDays { get; set; }
        /// <summary>
        /// Not nullable, so an unknown date reads as DateTime.MinValue.
        /// </summary>
        public virtual DateTime ExpirationDate { get; set; }        
        public virtual string BiLimit { get; set; }
        public virtual string PdLimit { get; set; }
    }
}
