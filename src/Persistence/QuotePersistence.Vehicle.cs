/*
 * Turns one database row into a vehicle entity for a quote. BuildVehicle reads the DataRow in two
 * ways: directly, to check each column, and through a dynamic view, to read typed values. It
 * copies each column into the property of the same name on an IVehicle instance from the service
 * locator. Columns are handled independently of each other, so a row carrying only some of them
 * still yields an entity with just those properties set.
 */
using System;
using System.Data;
using CysaRio.Helpers;


namespace CysaRio.AlmeLio.Persistence
{
  public partial class QuotePersistence : AbstractPersistence, CysaRio.Framework.Persistence.IQuotePersistence
  {
    /// <summary>
    /// Being virtual, a subclass can override this mapping, for example to add columns, while
    /// callers keep using the same entry point.
    /// </summary>
    public virtual CysaRio.Framework.Entities.IVehicle BuildVehicle(DataRow row)
    {
      // The dynamic view lets each column be read as a member by name, such as r.VIN, so the casts
      // on the following lines decide the CLR type of each property.
      var r = row.AsDynamic();
      // The concrete vehicle type is whatever the service locator returns for IVehicle, so any
      // defaults that type sets survive for columns that are skipped below.
      var entity = CysaRio.Framework.ServiceLocator.Instance().GetService<CysaRio.Framework.Entities.IVehicle>();

      // Each guard runs before its read and cast, so a column flagged by IsNullOrMissing is never
      // read and its property keeps the located instance's value. The order of these statements
      // does not matter, because no property depends on another.
      if (!row.IsNullOrMissing("VehicleId")) { entity.VehicleId = (int)r.VehicleId; }
      if (!row.IsNullOrMissing("QuoteId")) { entity.QuoteId = (int)r.QuoteId; }
      if (!row.IsNullOrMissing("VehicleNumber")) { entity.VehicleNumber = (int)r.VehicleNumber; }
      if (!row.IsNullOrMissing("LookupTypeId")) { entity.LookupTypeId = (int)r.LookupTypeId; }
      if (!row.IsNullOrMissing("VIN")) { entity.VIN = (string)r.VIN; }
      if (!row.IsNullOrMissing("VINPattern")) { entity.VINPattern = (string)r.VINPattern; }
      if (!row.IsNullOrMissing("Year")) { entity.Year = (int)r.Year; }
      if (!row.IsNullOrMissing("Make")) { entity.Make = (string)r.Make; }
      if (!row.IsNullOrMissing("Model")) { entity.Model = (string)r.Model; }
      if (!row.IsNullOrMissing("BodyTypeId")) { entity.BodyTypeId = (int)r.BodyTypeId; }
      if (!row.IsNullOrMissing("PerformanceTypeId")) { entity.PerformanceTypeId = (int)r.PerformanceTypeId; }
      if (!row.IsNullOrMissing("PrimaryUseTypeId")) { entity.PrimaryUseTypeId = (int)r.PrimaryUseTypeId; }
      if (!row.IsNullOrMissing("LicensePlate")) { entity.LicensePlate = (string)r.LicensePlate; }
      if (!row.IsNullOrMissing("OneWayMiles")) { entity.OneWayMiles = (int)r.OneWayMiles; }
      if (!row.IsNullOrMissing("AnnualMileage")) { entity.AnnualMileage = (int)r.AnnualMileage; }
      if (!row.IsNullOrMissing("OdometerReading")) { entity.OdometerReading = (int)r.OdometerReading; }
      if (!row.IsNullOrMissing("DaysCommuting")) { entity.DaysCommuting = (int)r.DaysCommuting; }
      if (!row.IsNullOrMissing("Color")) { entity.Color = (string)r.Color; }
      // GaragingAddress and CommutingAddress are cast to int, so the column holds a number rather
      // than address text.
      if (!row.IsNullOrMissing("GaragingAddress")) { entity.GaragingAddress = (int)r.GaragingAddress; }
      if (!row.IsNullOrMissing("CommutingAddress")) { entity.CommutingAddress = (int)r.CommutingAddress; }
      if (!row.IsNullOrMissing("VerifiedHash")) { entity.VerifiedHash = (string)r.VerifiedHash; }
      // Boolean flags are cast straight to bool, so the column value must convert to bool or the
      // cast fails.
      if (!row.IsNullOrMissing("IsSalvaged")) { entity.IsSalvaged = (bool)r.IsSalvaged; }
      if (!row.IsNullOrMissing("IsFlooded")) { entity.IsFlooded = (bool)r.IsFlooded; }
      if (!row.IsNullOrMissing("IsDeleted")) { entity.IsDeleted = (bool)r.IsDeleted; }
      if (!row.IsNullOrMissing("DateAdded")) { entity.DateAdded = (DateTime)r.DateAdded; }
      if (!row.IsNullOrMissing("LastModified")) { entity.LastModified = (DateTime)r.LastModified; }
      if (!row.IsNullOrMissing("Uuid")) { entity.Uuid = (string)r.Uuid; }
      if (!row.IsNullOrMissing("LossDisposition")) { entity.LossDisposition = (string)r.LossDisposition; }
      if (!row.IsNullOrMissing("AssignedDriver")) { entity.AssignedDriver = (int)r.AssignedDriver; }
      if (!row.IsNullOrMissing("Cylinders")) { entity.Cylinders = (int)r.Cylinders; }
      if (!row.IsNullOrMissing("AntiTheftTypeId")) { entity.AntiTheftTypeId = (int)r.AntiTheftTypeId; }
      // CostNewAmount, ActualCashValue and StatedValue are cast to int, so these properties hold
      // whole numbers only.
      if (!row.IsNullOrMissing("CostNewAmount")) { entity.CostNewAmount = (int)r.CostNewAmount; }
      if (!row.IsNullOrMissing("ActualCashValue")) { entity.ActualCashValue = (int)r.ActualCashValue; }
      if (!row.IsNullOrMissing("StatedValue")) { entity.StatedValue = (int)r.StatedValue; }
      if (!row.IsNullOrMissing("RestraintTypeId")) { entity.RestraintTypeId = (int)r.RestraintTypeId; }
      if (!row.IsNullOrMissing("IsGrayMarket")) { entity.IsGrayMarket = (bool)r.IsGrayMarket; }
      if (!row.IsNullOrMissing("AntiLockBrakes")) { entity.AntiLockBrakes = (bool)r.AntiLockBrakes; }
      if (!row.IsNullOrMissing("IsStolen")) { entity.IsStolen = (bool)r.IsStolen; }
      if (!row.IsNullOrMissing("IsSevereIssues")) { entity.IsSevereIssues = (bool)r.IsSevereIssues; }
      if (!row.IsNullOrMissing("IsUsedByOthers")) { entity.IsUsedByOthers = (bool)r.IsUsedByOthers; }
      if (!row.IsNullOrMissing("DaytimeRunningLights")) { entity.DaytimeRunningLights = (bool)r.DaytimeRunningLights; }
      if (!row.IsNullOrMissing("HistoryScore")) { entity.HistoryScore = (int)r.HistoryScore; }
      if (!row.IsNullOrMissing("OwnershipTypeId")) { entity.OwnershipTypeId = (int)r.OwnershipTypeId; }
      if (!row.IsNullOrMissing("IsFourWheelDrive")) { entity.IsFourWheelDrive = (bool)r.IsFourWheelDrive; }
      if (!row.IsNullOrMissing("LicensePlateState")) { entity.LicensePlateState = (string)r.LicensePlateState; }
      if (!row.IsNullOrMissing("BodyStyle")) { entity.BodyStyle = (string)r.BodyStyle; }
      if (!row.IsNullOrMissing("IsConvertible")) { entity.IsConvertible = (bool)r.IsConvertible; }
      // PurchaseDate is the only date read as a nullable DateTime, unlike DateAdded and
      // LastModified.
      if (!row.IsNullOrMissing("PurchaseDate")) { entity.PurchaseDate = (DateTime?)r.PurchaseDate; }
      if (!row.IsNullOrMissing("HighRisk")) { entity.HighRisk = (bool)r.HighRisk; }
      // PhysicalDamageSurcharge is read as decimal, the one fractional number in this mapping.
      if (!row.IsNullOrMissing("PhysicalDamageSurcharge")) { entity.PhysicalDamageSurcharge = (decimal)r.PhysicalDamageSurcharge; }
      if (!row.IsNullOrMissing("IsISOOverride")) { entity.IsISOOverride = (bool)r.IsISOOverride; }

      // The entity is returned even when every column was skipped, so callers cannot assume any
      // property was filled from the row.
      return entity;
    }

  }
}
