/*
 * Holds everything recorded about one vehicle on a quote: identification, use, garaging and
 * commuting, valuation, safety and risk flags, and child lists for interests, equipment,
 * coverages, metadata, symbols and existing damage. It has no constructor, so every list stays
 * null until assigned, unlike the lists on Quote.
 */
using System;
using System.Collections.Generic;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class Vehicle : IVehicle
    {
        public virtual int VehicleId { get; set; }
        public virtual int QuoteId { get; set; }
        public virtual int VehicleNumber { get; set; }
        public virtual int LookupTypeId { get; set; }
        public virtual string VIN { get; set; }
        public virtual string VINPattern { get; set; }
        public virtual int Year { get; set; }
        public virtual string Make { get; set; }
        public virtual string Model { get; set; }
        public virtual int BodyTypeId { get; set; }
        public virtual int PerformanceTypeId { get; set; }
        public virtual int PrimaryUseTypeId { get; set; }
        /// <summary>
        /// An int; nothing in this class maps it to a driver.
        /// </summary>
        public virtual int AssignedDriver { get; set; }
        public virtual string LicensePlate { get; set; }
        public virtual int OneWayMiles { get; set; }
        public virtual int AnnualMileage { get; set; }
        public virtual int OdometerReading { get; set; }        
        public virtual int DaysCommuting { get; set; }
        public virtual string Color { get; set; }
        /// <summary>
        /// GaragingAddress and CommutingAddress are ints, not address objects.
        /// </summary>
        public virtual int GaragingAddress { get; set; }
        public virtual int CommutingAddress { get; set; }
        public virtual string VerifiedHash { get; set; }        
        public virtual int Cylinders { get; set; }
        public virtual int AntiTheftTypeId { get; set; }
        
        public virtual bool IsSalvaged { get; set; }
        /// <summary>
        /// These values are ints and cannot hold fractions, unlike the decimal
        /// PhysicalDamageSurcharge.
        /// </summary>
        public virtual int CostNewAmount { get; set; }
        public virtual int ActualCashValue { get; set; }
        public virtual int StatedValue { get; set; }
        public virtual bool IsFlooded { get; set; }
        public virtual int RestraintTypeId { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual bool IsGrayMarket { get; set; }
        public virtual bool AntiLockBrakes { get; set; }
        public virtual bool IsStolen { get; set; }
        public virtual bool IsSevereIssues { get; set; }
        public virtual bool IsUsedByOthers { get; set; }
        public virtual bool IsFourWheelDrive { get; set; }
        public virtual string LicensePlateState { get; set; }
        public virtual string BodyStyle { get; set; }
        public virtual string Uuid { get; set; }

        public virtual string LossDisposition { get; set; }
        public virtual bool DaytimeRunningLights { get; set; }
        public virtual int HistoryScore { get; set; }
        public virtual bool IsUnacceptable { get; set; }
        public virtual int OwnershipTypeId { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }
        public virtual bool IsConvertible { get; set; }
        /// <summary>
        /// IsISOOverride and ExistingDamages are the only members of this class that are not
        /// virtual.
        /// </summary>
        public bool IsISOOverride { get; set; }
        /// <summary>
        /// Nullable, so an unknown purchase date is null, while DateAdded and LastModified default
        /// to DateTime.MinValue.
        /// </summary>
        public virtual DateTime? PurchaseDate { get; set; }
        public virtual bool HighRisk { get; set; }

        public virtual decimal PhysicalDamageSurcharge { get; set; }
        public virtual List<IAdditionalInterest> AdditionalInterests { get; set; }
        public virtual List<ICustomEquipment> CustomEquipment { get; set; }
        /// <summary>
        /// Quote.TotalPremium sums Premium over the non-deleted entries here for each non-deleted
        /// vehicle, so that sum throws if a live vehicle leaves this list null.
        /// </summary>
        public virtual List<ICoverage> Coverages { get; set; }
        public virtual List<IMetaData> MetaData { get; set; }
        public virtual List<IVehicleSymbol> Symbols { get; set; }
        public List<IExistingDamage> ExistingDamages { get; set; }
    }
}
