/*
 * Persists the driver, vehicle and claim parts of a quote, and reads them back, through the data
 * layer held in Layer. Each Save method inserts when the entity's id is 0 and writes the generated
 * id back onto the entity; otherwise it updates the existing row. The parent save runs before its
 * children, so every child can be stamped with the parent's id, whether that id is new or
 * existing, before it is saved. The Select methods load the parent rows, turn each row into an
 * entity with a Build method, then issue separate queries to attach each child collection. Tax ids
 * and license numbers pass through Encode before they are stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Helpers;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        /// <summary>
        /// Turns one claim-payment row into an entity obtained from Locator. A field is copied only
        /// when its column exists and is not null; otherwise the entity keeps whatever value
        /// Locator's instance already has.
        /// </summary>
        public virtual IClaimPayment BuildClaimPayment(DataRow row)
        {
            dynamic d = row.AsDynamic();
            var claimPayment = Locator.GetService<IClaimPayment>();
            if (!row.IsNullOrMissing("ClaimPaymentId")) claimPayment.ClaimPaymentId = (int)d.ClaimPaymentId;
            if (!row.IsNullOrMissing("ClaimId")) claimPayment.ClaimId = (int)d.ClaimId;
            if (!row.IsNullOrMissing("AmountPaid")) claimPayment.AmountPaid = (decimal)d.AmountPaid;
            if (!row.IsNullOrMissing("Disposition")) claimPayment.Disposition = (string)d.Disposition;
            if (!row.IsNullOrMissing("ClaimType")) claimPayment.ClaimType = (string)d.ClaimType;
            if (!row.IsNullOrMissing("IsDeleted")) claimPayment.IsDeleted = (bool)d.IsDeleted;
            if (!row.IsNullOrMissing("Uuid")) claimPayment.Uuid = (string)d.Uuid;
            if (!row.IsNullOrMissing("DateAdded")) claimPayment.DateAdded = (DateTime)d.DateAdded;
            if (!row.IsNullOrMissing("LastModified")) claimPayment.LastModified = (DateTime)d.LastModified;
            return claimPayment;
        }

        /// <summary>
        /// Saves a driver and then its license, violations, occupations and metadata. The driver is
        /// written first so that DriverId holds the real key before it is copied to the children;
        /// for a new driver that id is only known after InsertDriver returns. TaxId is sent through
        /// Encode on both the insert and the update.
        /// </summary>
        public virtual void SaveDriver(IDriver driver)
        {
            if (driver.DriverId == 0) driver.DriverId = Layer.InsertDriver(driver.QuoteId, driver.DriverNumber, driver.FirstName, driver.MiddleName, driver.LastName, driver.Suffix, driver.DateOfBirth, driver.Gender, driver.MaritalStatusId, driver.RelationshipId, driver.IsExcluded, driver.IsDeleted, driver.Uuid, driver.OccupationalStatusId, driver.SR22Requested, Encode(driver.TaxId), driver.USExperience, driver.IntlExperience, driver.MVRStatusId, driver.IsDistantStudent, driver.IsGoodDriver, driver.IsGoodStudent, driver.IsTrainingCredit, driver.TrainingCompletionDate, driver.EmployerName, driver.EmployerAddress, driver.EmployerCity, driver.EmployerState, driver.EmployerPostalCode, driver.MatureDriverCourseCertificate);
            else Layer.UpdateDriver(driver.DriverId, driver.QuoteId, driver.DriverNumber, driver.FirstName, driver.MiddleName, driver.LastName, driver.Suffix, driver.DateOfBirth, driver.Gender, driver.MaritalStatusId, driver.RelationshipId, driver.IsExcluded, driver.IsDeleted, driver.Uuid, driver.OccupationalStatusId, driver.SR22Requested, Encode(driver.TaxId), driver.USExperience, driver.IntlExperience, driver.MVRStatusId, driver.IsDistantStudent, driver.IsGoodDriver, driver.IsGoodStudent, driver.IsTrainingCredit, driver.TrainingCompletionDate, driver.EmployerName, driver.EmployerAddress, driver.EmployerCity, driver.EmployerState, driver.EmployerPostalCode, driver.MatureDriverCourseCertificate);

            // A driver without license info simply saves no license; nothing is cleared.
            if (driver.LicenseInfo != null)
            {
                // Stamping the id here is what links a license created with a brand-new driver to
                // that driver.
                driver.LicenseInfo.DriverId = driver.DriverId;
                SaveLicense(driver.LicenseInfo);
            }
            // A null collection is skipped by the null-conditional call. An empty one runs no
            // saves. Items are saved in list order, each after its parent id has been assigned.
            driver.Violations?.ForEach(X => { X.DriverId = driver.DriverId; SaveViolation(X); });
            driver.Occupations?.ForEach(X => { X.DriverId = driver.DriverId; SaveOccupation(X); });
            // Metadata links to its owner through ParentId rather than DriverId. The same shape is
            // used for vehicle metadata.
            driver.MetaData?.ForEach(X => { X.ParentId = driver.DriverId; SaveDriverMetaData(X); });
        }

        /// <summary>
        /// Insert-or-update keyed on LicenseId. The license number passes through Encode, and the
        /// same path serves both drivers and additional drivers.
        /// </summary>
        public virtual void SaveLicense(ILicense license)
        {
            if (license.LicenseId == 0) license.LicenseId = Layer.InsertLicense(license.DriverId, license.LicenseTypeId, Encode(license.LicenseNumber), license.LicenseState, license.LicenseStatusId, license.MVRStatusId, license.VerifiedHash, license.DateLicensed, license.IntDateLicensed, license.IsDeleted, license.MonthsLicensed, license.MonthsLicensedInternationally);
            else Layer.UpdateLicense(license.LicenseId, license.DriverId, license.LicenseTypeId, Encode(license.LicenseNumber), license.LicenseState, license.LicenseStatusId, license.MVRStatusId, license.VerifiedHash, license.DateLicensed, license.IntDateLicensed, license.IsDeleted, license.MonthsLicensed, license.MonthsLicensedInternationally);
        }

        /// <summary>
        /// Insert-or-update for one violation, keyed on ViolationId. DriverId must already be set
        /// by the caller, as SaveDriver does.
        /// </summary>
        public virtual void SaveViolation(IViolation violation)
        {
            if (violation.ViolationId == 0) violation.ViolationId = Layer.InsertViolation(violation.DriverId, violation.SourceId, violation.IncidentDate, violation.ConvictionDate, violation.DMVPoints, violation.SeverityId, violation.CausedBI, violation.FaultChallenged, violation.IsDeleted, violation.Uuid, violation.ViolationListId, violation.Code, violation.PercentAtFault, violation.Points, violation.CanChallenge, violation.ViolationNumber);
            else Layer.UpdateViolation(violation.ViolationId, violation.DriverId, violation.SourceId, violation.IncidentDate, violation.ConvictionDate, violation.DMVPoints, violation.SeverityId, violation.CausedBI, violation.FaultChallenged, violation.IsDeleted, violation.Uuid, violation.ViolationListId, violation.Code, violation.PercentAtFault, violation.Points, violation.CanChallenge, violation.ViolationNumber);
        }

        /// <summary>
        /// Insert-or-update for one occupation row under the driver in DriverId.
        /// </summary>
        public virtual void SaveOccupation(IOccupation occupation)
        {
            if (occupation.OccupationId == 0) occupation.OccupationId = Layer.InsertOccupation(occupation.DriverId, occupation.CategoryId, occupation.SubCategoryId, occupation.EmployerName, occupation.Address1, occupation.Address2, occupation.City, occupation.County, occupation.PostalCode, occupation.State, occupation.IsDeleted, occupation.ZipFour);
            else Layer.UpdateOccupation(occupation.OccupationId, occupation.DriverId, occupation.CategoryId, occupation.SubCategoryId, occupation.EmployerName, occupation.Address1, occupation.Address2, occupation.City, occupation.County, occupation.PostalCode, occupation.State, occupation.IsDeleted, occupation.ZipFour);
        }

        /// <summary>
        /// Driver metadata is a name/value pair under ParentId. Insert sets MetaDataId; update
        /// rewrites the pair.
        /// </summary>
        public virtual void SaveDriverMetaData(IMetaData metaData)
        {
            if (metaData.MetaDataId == 0) metaData.MetaDataId = Layer.InsertDriverMetaData(metaData.ParentId, metaData.IsDeleted, metaData.DataName, metaData.DataValue);
            else Layer.UpdateDriverMetaData(metaData.MetaDataId, metaData.ParentId, metaData.IsDeleted, metaData.DataName, metaData.DataValue);
        }

        /// <summary>
        /// Saves the vehicle row, then its six child collections: additional interests, custom
        /// equipment, coverages, metadata, symbols and existing damages. Each child is stamped with
        /// the vehicle id before its own save, the same parent-first order as SaveDriver.
        /// </summary>
        public virtual void SaveVehicle(IVehicle vehicle)
        {
            if (vehicle.VehicleId == 0) vehicle.VehicleId = Layer.InsertVehicle(vehicle.QuoteId, vehicle.VehicleNumber, vehicle.LookupTypeId, vehicle.VIN, vehicle.VINPattern, vehicle.Year, vehicle.Make, vehicle.Model, vehicle.BodyTypeId, vehicle.PerformanceTypeId, vehicle.PrimaryUseTypeId, vehicle.LicensePlate, vehicle.OneWayMiles, vehicle.AnnualMileage, vehicle.OdometerReading, vehicle.DaysCommuting, vehicle.Color, vehicle.GaragingAddress, vehicle.CommutingAddress, vehicle.VerifiedHash, vehicle.IsSalvaged, vehicle.IsFlooded, vehicle.IsDeleted, vehicle.Uuid, vehicle.LossDisposition, vehicle.AssignedDriver, vehicle.Cylinders, vehicle.AntiTheftTypeId, vehicle.CostNewAmount, vehicle.ActualCashValue, vehicle.StatedValue, vehicle.RestraintTypeId, vehicle.IsGrayMarket, vehicle.AntiLockBrakes, vehicle.IsStolen, vehicle.IsSevereIssues, vehicle.IsUsedByOthers, vehicle.DaytimeRunningLights, vehicle.HistoryScore, vehicle.OwnershipTypeId, vehicle.IsFourWheelDrive, vehicle.LicensePlateState, vehicle.BodyStyle, vehicle.IsConvertible, vehicle.PurchaseDate, vehicle.HighRisk, vehicle.PhysicalDamageSurcharge, vehicle.IsUnacceptable, vehicle.IsISOOverride);
            else Layer.UpdateVehicle(vehicle.VehicleId, vehicle.QuoteId, vehicle.VehicleNumber, vehicle.LookupTypeId, vehicle.VIN, vehicle.VINPattern, vehicle.Year, vehicle.Make, vehicle.Model, vehicle.BodyTypeId, vehicle.PerformanceTypeId, vehicle.PrimaryUseTypeId, vehicle.LicensePlate, vehicle.OneWayMiles, vehicle.AnnualMileage, vehicle.OdometerReading, vehicle.DaysCommuting, vehicle.Color, vehicle.GaragingAddress, vehicle.CommutingAddress, vehicle.VerifiedHash, vehicle.IsSalvaged, vehicle.IsFlooded, vehicle.IsDeleted, vehicle.Uuid, vehicle.LossDisposition, vehicle.AssignedDriver, vehicle.Cylinders, vehicle.AntiTheftTypeId, vehicle.CostNewAmount, vehicle.ActualCashValue, vehicle.StatedValue, vehicle.RestraintTypeId, vehicle.IsGrayMarket, vehicle.AntiLockBrakes, vehicle.IsStolen, vehicle.IsSevereIssues, vehicle.IsUsedByOthers, vehicle.DaytimeRunningLights, vehicle.HistoryScore, vehicle.OwnershipTypeId, vehicle.IsFourWheelDrive, vehicle.LicensePlateState, vehicle.BodyStyle, vehicle.IsConvertible, vehicle.PurchaseDate, vehicle.HighRisk, vehicle.PhysicalDamageSurcharge, vehicle.IsUnacceptable, vehicle.IsISOOverride);

            vehicle.AdditionalInterests?.ForEach(X => { X.VehicleId = vehicle.VehicleId; SaveAdditionalInterest(X); });
            vehicle.CustomEquipment?.ForEach(X => { X.VehicleId = vehicle.VehicleId; SaveCustomEquipment(X); });
            vehicle.Coverages?.ForEach(X => { X.VehicleId = vehicle.VehicleId; SaveVehicleCoverage(X); });
            vehicle.MetaData?.ForEach(X => { X.ParentId = vehicle.VehicleId; SaveVehicleMetaData(X); });
            vehicle.Symbols?.ForEach(X => { X.VehicleId = vehicle.VehicleId; SaveVehicleSymbol(X); });
            vehicle.ExistingDamages?.ForEach(X => { X.VehicleId = vehicle.VehicleId; SaveExistingDamage(X); });
        }

        /// <summary>
        /// Insert-or-update of a vehicle's additional interest, keyed on AdditionalInterestId.
        /// </summary>
        public virtual void SaveAdditionalInterest(IAdditionalInterest additionalInterest)
        {
            if (additionalInterest.AdditionalInterestId == 0) additionalInterest.AdditionalInterestId = Layer.InsertAdditionalInterest(additionalInterest.VehicleId, additionalInterest.ListId, additionalInterest.Address1, additionalInterest.Address2, additionalInterest.City, additionalInterest.County, additionalInterest.State, additionalInterest.PostalCode, additionalInterest.InterestTypeId, additionalInterest.IsDeleted, additionalInterest.Uuid, additionalInterest.Name, additionalInterest.ZipFour, additionalInterest.DiamondId);
            else Layer.UpdateAdditionalInterest(additionalInterest.AdditionalInterestId, additionalInterest.VehicleId, additionalInterest.ListId, additionalInterest.Address1, additionalInterest.Address2, additionalInterest.City, additionalInterest.County, additionalInterest.State, additionalInterest.PostalCode, additionalInterest.InterestTypeId, additionalInterest.IsDeleted, additionalInterest.Uuid, additionalInterest.Name, additionalInterest.ZipFour, additionalInterest.DiamondId);
        }

        /// <summary>
        /// Insert-or-update of one custom-equipment item with its description and value.
        /// </summary>
        public virtual void SaveCustomEquipment(ICustomEquipment customEquipment)
        {
            if (customEquipment.CustomEquipmentId == 0) customEquipment.CustomEquipmentId = Layer.InsertCustomEquipment(customEquipment.VehicleId, customEquipment.ItemDescription, customEquipment.ItemValue, customEquipment.IsDeleted, customEquipment.Uuid);
            else Layer.UpdateCustomEquipment(customEquipment.CustomEquipmentId, customEquipment.VehicleId, customEquipment.ItemDescription, customEquipment.ItemValue, customEquipment.IsDeleted, customEquipment.Uuid);
        }

        /// <summary>
        /// Vehicle-level coverage keyed by VehicleId. Unlike quote-level SaveCoverage, it passes no
        /// scope or reference values.
        /// </summary>
        public virtual void SaveVehicleCoverage(ICoverage coverage)
        {
            if (coverage.CoverageId == 0) coverage.CoverageId = Layer.InsertVehicleCoverage(coverage.VehicleId, coverage.CoverageCodeId, coverage.CoverageLimitId, coverage.CoverageOptions, coverage.Premium, coverage.Calculation, coverage.IsDeleted, coverage.PremiumChange, coverage.InitialPremium);
            else Layer.UpdateVehicleCoverage(coverage.CoverageId, coverage.VehicleId, coverage.CoverageCodeId, coverage.CoverageLimitId, coverage.CoverageOptions, coverage.Premium, coverage.Calculation, coverage.IsDeleted, coverage.PremiumChange, coverage.InitialPremium);
        }

        /// <summary>
        /// Vehicle metadata is the same name/value shape as driver metadata, written through the
        /// vehicle-specific layer calls.
        /// </summary>
        public virtual void SaveVehicleMetaData(IMetaData metaData)
        {
            if (metaData.MetaDataId == 0) metaData.MetaDataId = Layer.InsertVehicleMetaData(metaData.ParentId, metaData.IsDeleted, metaData.DataName, metaData.DataValue);
            else Layer.UpdateVehicleMetaData(metaData.MetaDataId, metaData.ParentId, metaData.IsDeleted, metaData.DataName, metaData.DataValue);
        }

        /// <summary>
        /// Insert uses Layer.InsertExistingDamages and update uses Layer.UpdateExistingDamage. Both
        /// carry the estimate, description and deleted flag.
        /// </summary>
        public virtual void SaveExistingDamage(IExistingDamage existingDamage)
        {
            if (existingDamage.ExistingDamageId == 0) existingDamage.ExistingDamageId = Layer.InsertExistingDamages(existingDamage.VehicleId, existingDamage.DamageEstimate, existingDamage.DamageDescription, existingDamage.IsDeleted);
            else Layer.UpdateExistingDamage(existingDamage.ExistingDamageId, existingDamage.VehicleId, existingDamage.DamageEstimate, existingDamage.DamageDescription, existingDamage.IsDeleted);
        }

        /// <summary>
        /// Saves the claim row, then its claimants and claim payments. Each child is stamped with
        /// ClaimId first, so children of a new claim link to the key just generated.
        /// </summary>
        public virtual void SaveClaim(IClaim claim)
        {
            if (claim.ClaimId == 0) claim.ClaimId = Layer.InsertClaim(claim.QuoteId, claim.Uuid, claim.CarrierId, claim.ClaimAssociation, claim.ClaimSequenceNumber, claim.ClaimNumber, claim.CLUEFileNumber, claim.AtFaultIndicator, claim.DriverChallengeable, claim.FaultChallengeable, claim.Chargeable, claim.LossDate, claim.IsSubject, claim.ViolationAssigned, claim.SourceId, claim.VehicleMake, claim.VehicleModel, claim.VehicleVIN, claim.PolicyHolderNumber, claim.OperatorNumber, claim.IsDeleted);
            else Layer.UpdateClaim(claim.ClaimId, claim.QuoteId, claim.Uuid, claim.CarrierId, claim.ClaimAssociation, claim.ClaimSequenceNumber, claim.ClaimNumber, claim.CLUEFileNumber, claim.AtFaultIndicator, claim.DriverChallengeable, claim.FaultChallengeable, claim.Chargeable, claim.LossDate, claim.IsSubject, claim.ViolationAssigned, claim.SourceId, claim.VehicleMake, claim.VehicleModel, claim.VehicleVIN, claim.PolicyHolderNumber, claim.OperatorNumber, claim.IsDeleted);

            claim.Claimants?.ForEach(X => { X.ClaimId = claim.ClaimId; SaveClaimant(X); });
            claim.ClaimPayments?.ForEach(X => { X.ClaimId = claim.ClaimId; SaveClaimPayment(X); });
        }

        /// <summary>
        /// License number and state are read from LicenseInfo through null-conditional access, so a
        /// claimant without license info is saved with both as null. TaxId passes through Encode.
        /// </summary>
        public virtual void SaveClaimant(IClaimant claimant)
        {
            if (claimant.ClaimantId == 0) claimant.ClaimantId = Layer.InsertClaimant(claimant.ClaimId, claimant.Uuid, claimant.DriverNumber, claimant.DriverAction, claimant.Title, claimant.FirstName, claimant.MiddleName, claimant.LastName, claimant.Suffix, claimant.DateOfBirth, claimant.Gender, claimant.LicenseInfo?.LicenseNumber, claimant.LicenseInfo?.LicenseState, claimant.IsDeleted, Encode(claimant.TaxId));
            else Layer.UpdateClaimant(claimant.ClaimantId, claimant.ClaimId, claimant.Uuid, claimant.DriverNumber, claimant.DriverAction, claimant.Title, claimant.FirstName, claimant.MiddleName, claimant.LastName, claimant.Suffix, claimant.DateOfBirth, claimant.Gender, claimant.LicenseInfo?.LicenseNumber, claimant.LicenseInfo?.LicenseState, claimant.IsDeleted, Encode(claimant.TaxId));
        }

        /// <summary>
        /// Insert-or-update of one claim payment under ClaimId.
        /// </summary>
        public virtual void SaveClaimPayment(IClaimPayment claimPayment)
        {
            if (claimPayment.ClaimPaymentId == 0) claimPayment.ClaimPaymentId = Layer.InsertClaimPayment(claimPayment.ClaimId, claimPayment.AmountPaid, claimPayment.Disposition, claimPayment.ClaimType, claimPayment.IsDeleted, claimPayment.Uuid);
            else Layer.UpdateClaimPayment(claimPayment.ClaimPaymentId, claimPayment.ClaimId, claimPayment.AmountPaid, claimPayment.Disposition, claimPayment.ClaimType, claimPayment.IsDeleted, claimPayment.Uuid);
        }

        /// <summary>
        /// An additional driver is inserted through Layer directly, but the update path calls this
        /// class's own UpdateAdditionalDriver, so an override of that method changes how updates
        /// happen. Violations are saved before the license here. Both receive AdditionalDriverId as
        /// their DriverId.
        /// </summary>
        public virtual void SaveAdditionalDriver(IAdditionalDriver additionalDriver)
        {
            if (additionalDriver.AdditionalDriverId == 0) additionalDriver.AdditionalDriverId = Layer.InsertAdditionalDriver(additionalDriver.QuoteId, additionalDriver.FirstName, additionalDriver.LastName, additionalDriver.Action, additionalDriver.Match, additionalDriver.IsDeleted, additionalDriver.DateOfBirth);
            else UpdateAdditionalDriver(additionalDriver);

            additionalDriver.Violations?.ForEach(X => { X.DriverId = additionalDriver.AdditionalDriverId; SaveAdditionalDriverViolation(X); });
            if (additionalDriver.LicenseInfo != null)
            {
                additionalDriver.LicenseInfo.DriverId = additionalDriver.AdditionalDriverId;
                // Shares SaveLicense with regular drivers, so the license row's DriverId holds an
                // additional-driver id in this case.
                SaveLicense(additionalDriver.LicenseInfo);
            }
        }

        /// <summary>
        /// showDeleted filters only the driver rows. Child collections are always read with false,
        /// so deleted violations, occupations and metadata never load. A null table from Layer
        /// makes the whole result null rather than an empty list.
        /// </summary>
        public virtual List<IDriver> SelectDriversByQuoteId(int quoteId, bool showDeleted = false)
        {
            var drivers = Layer.SelectDriversByQuoteId(quoteId, showDeleted)?.AsEnumerable().Select(BuildDriver).ToList();
            // Each driver costs four further queries: license, violations, occupations and
            // metadata. For three drivers that is 1 + 3 × 4 = 13 round trips.
            drivers?.ForEach(X =>
            {
                X.LicenseInfo = SelectLicenseByDriverId(X.DriverId);
                X.Violations = Layer.SelectViolationsByDriverId(X.DriverId, false)?.AsEnumerable().Select(BuildViolation).ToList();
                X.Occupations = Layer.SelectOccupationsByDriverId(X.DriverId, false)?.AsEnumerable().Select(BuildOccupation).ToList();
                X.MetaData = Layer.SelectDriverMetaDataByDriverId(X.DriverId, false)?.AsEnumerable().Select(BuildDriverMetaData).ToList();
            });
            return drivers;
        }

        /// <summary>
        /// Only the first row is used when several licenses come back. A null or empty result
        /// yields null instead of throwing.
        /// </summary>
        public virtual ILicense SelectLicenseByDriverId(int driverId)
        {
            var results = Layer.SelectLicenseByDriverId(driverId);
            return results.IsNullOrEmpty() ? null : BuildLicense(results.Rows[0]);
        }

        /// <summary>
        /// As with drivers, showDeleted applies to the vehicle rows only. Each vehicle then
        /// triggers six child loads, so two vehicles mean 1 + 2 × 6 = 13 calls.
        /// </summary>
        public virtual List<IVehicle> SelectVehiclesByQuoteId(int quoteId, bool showDeleted = false)
        {
            var vehicles = Layer.SelectVehiclesByQuoteId(quoteId, showDeleted)?.AsEnumerable().Select(BuildVehicle).ToList();
            vehicles?.ForEach(X =>
            {
                X.AdditionalInterests = Layer.SelectAdditionalInterestsByVehicleId(X.VehicleId, false)?.AsEnumerable().Select(BuildAdditionalInterest).ToList();
                X.CustomEquipment = Layer.SelectCustomEquipmentByVehicleId(X.VehicleId, false)?.AsEnumerable().Select(BuildCustomEquipment).ToList();
                X.Coverages = Layer.SelectCoveragesByVehicleId(X.VehicleId, false)?.AsEnumerable().Select(BuildCoverage).ToList();
                X.MetaData = Layer.SelectVehicleMetaDataByVehicleId(X.VehicleId, false)?.AsEnumerable().Select(BuildVehicleMetaData).ToList();
                // Symbols load through this class's own select method rather than a Layer call
                // plus a Build method.
                X.Symbols = SelectVehicleSymbolsByVehicleId(X.VehicleId);
                // This layer call takes no deleted flag, so its filtering is decided entirely
                // inside the data layer.
                X.ExistingDamages = Layer.SelectExistingDamageByVehicleId(X.VehicleId)?.AsEnumerable().Select(BuildExistingDamage).ToList();
            });
            return vehicles;
        }

        /// <summary>
        /// Claims are always read without deleted rows. Each claim adds two queries, for claimants
        /// and payments.
        /// </summary>
        public virtual List<IClaim> SelectClaimsByQuoteId(int quoteId)
        {
            var claims = Layer.SelectClaimsByQuoteId(quoteId, false)?.AsEnumerable().Select(BuildClaim).ToList();
            claims?.ForEach(X =>
            {
                X.Claimants = Layer.SelectClaimantsByClaimId(X.ClaimId, false)?.AsEnumerable().Select(BuildClaimant).ToList();
                X.ClaimPayments = Layer.SelectClaimPaymentsByClaimId(X.ClaimId, false)?.AsEnumerable().Select(BuildClaimPayment).ToList();
            });
            return claims;
        }
    }
}
