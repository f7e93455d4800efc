/*
 * Records one loss claim tied to a quote, with its carrier and file numbers, fault and
 * chargeability flags, the vehicle involved, and lists of claimants and payments on it.
 */
using CysaRio.Framework.Entities;
using System;
using System.Collections.Generic;

namespace CysaRio.AlmeLio.Entities
{
    public class Claim : IClaim
    {
        public virtual int ClaimId { get; set; }
        public virtual int QuoteId { get; set; }
        public virtual string Uuid { get; set; }
        public virtual string CarrierId { get; set; }
        public virtual string ClaimAssociation { get; set; }
        public virtual int ClaimSequenceNumber { get; set; }
        public virtual string ClaimNumber { get; set; }
        public virtual string CLUEFileNumber { get; set; }
        /// <summary>
        /// The at-fault value is free text, held apart from the FaultChallengeable and Chargeable
        /// flags.
        /// </summary>
        public virtual string AtFaultIndicator { get; set; }
        public virtual bool DriverChallengeable { get; set; }
        public virtual bool FaultChallengeable { get; set; }
        public virtual bool Chargeable { get; set; }
        /// <summary>
        /// LossDate cannot be null, so an unset loss date reads as DateTime.MinValue.
        /// </summary>
        public virtual DateTime LossDate { get; set; }
        public virtual bool IsSubject { get; set; }
        public virtual bool ViolationAssigned { get; set; }
        public virtual int SourceId { get; set; }
        public virtual string VehicleMake { get; set; }
        public virtual string VehicleModel { get; set; }
        public virtual string VehicleVIN { get; set; }
        public virtual int PolicyHolderNumber { get; set; }
        public virtual int OperatorNumber { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }

        /// <summary>
        /// Both lists have no initializer and stay null until a caller assigns them, so check them
        /// before iterating.
        /// </summary>
        public virtual List<IClaimant> Claimants { get; set; }
        public virtual List<IClaimPayment> ClaimPayments { get; set; }
        /// <summary>
        /// AdjusterName and ClaimStatus are not virtual, unlike the other members, so a derived
        /// type cannot override them.
        /// </summary>
        public string AdjusterName { get; set; }
        public string ClaimStatus { get; set; }

    }
}
