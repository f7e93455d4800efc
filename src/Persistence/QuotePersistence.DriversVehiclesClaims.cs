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
        public virtual IClaimPayment BuildClaimPayment(DataRow row)
        {
            dynamic d = row.AsDynamic();
            var o = Locator.GetService<IClaimPayment>();
            if (!row.IsNullOrMissing("ClaimPaymentId")) o.ClaimPaymentId = (int)d.ClaimPaymentId;
            if (!row.IsNullOrMissing("ClaimId")) o.ClaimId = (int)d.ClaimId;
            if (!row.IsNullOrMissing("AmountPaid")) o.AmountPaid = (decimal)d.AmountPaid;
            if (!row.IsNullOrMissing("Disposition")) o.Disposition = (string)d.Disposition;
            if (!row.IsNullOrMissing("ClaimType")) o.ClaimType = (string)d.ClaimType;
            if (!row.IsNullOrMissing("IsDeleted")) o.IsDeleted = (bool)d.IsDeleted;
            if (!row.IsNullOrMissing("Uuid")) o.Uuid = (string)d.Uuid;
            if (!row.IsNullOrMissing("DateAdded")) o.DateAdded = (DateTime)d.DateAdded;
            if (!row.IsNullOrMissing("LastModified")) o.LastModified = (DateTime)d.LastModified;
            return o;
        }

        public virtual void SaveDriver(IDriver d)
        {
            if (d.DriverId == 0) d.DriverId = Layer.InsertDriver(d.QuoteId, d.DriverNumber, d.FirstName, d.MiddleName, d.LastName, d.Suffix, d.DateOfBirth, d.Gender, d.MaritalStatusId, d.RelationshipId, d.IsExcluded, d.IsDeleted, d.Uuid, d.OccupationalStatusId, d.SR22Requested, Encode(d.TaxId), d.USExperience, d.IntlExperience, d.MVRStatusId, d.IsDistantStudent, d.IsGoodDriver, d.IsGoodStudent, d.IsTrainingCredit, d.TrainingCompletionDate, d.EmployerName, d.EmployerAddress, d.EmployerCity, d.EmployerState, d.EmployerPostalCode, d.MatureDriverCourseCertificate);
            else Layer.UpdateDriver(d.DriverId, d.QuoteId, d.DriverNumber, d.FirstName, d.MiddleName, d.LastName, d.Suffix, d.DateOfBirth, d.Gender, d.MaritalStatusId, d.RelationshipId, d.IsExcluded, d.IsDeleted, d.Uuid, d.OccupationalStatusId, d.SR22Requested, Encode(d.TaxId), d.USExperience, d.IntlExperience, d.MVRStatusId, d.IsDistantStudent, d.IsGoodDriver, d.IsGoodStudent, d.IsTrainingCredit, d.TrainingCompletionDate, d.EmployerName, d.EmployerAddress, d.EmployerCity, d.EmployerState, d.EmployerPostalCode, d.MatureDriverCourseCertificate);

            if (d.LicenseInfo != null)
            {
                d.LicenseInfo.DriverId = d.DriverId;
                SaveLicense(d.LicenseInfo);
            }
            d.Violations?.ForEach(X => { X.DriverId = d.DriverId; SaveViolation(X); });
            d.Occupations?.ForEach(X => { X.DriverId = d.DriverId; SaveOccupation(X); });
            d.MetaData?.ForEach(X => { X.ParentId = d.DriverId; SaveDriverMetaData(X); });
        }

        public virtual void SaveLicense(ILicense l)
        {
            if (l.LicenseId == 0) l.LicenseId = Layer.InsertLicense(l.DriverId, l.LicenseTypeId, Encode(l.LicenseNumber), l.LicenseState, l.LicenseStatusId, l.MVRStatusId, l.VerifiedHash, l.DateLicensed, l.IntDateLicensed, l.IsDeleted, l.MonthsLicensed, l.MonthsLicensedInternationally);
            else Layer.UpdateLicense(l.LicenseId, l.DriverId, l.LicenseTypeId, Encode(l.LicenseNumber), l.LicenseState, l.LicenseStatusId, l.MVRStatusId, l.VerifiedHash, l.DateLicensed, l.IntDateLicensed, l.IsDeleted, l.MonthsLicensed, l.MonthsLicensedInternationally);
        }

        public virtual void SaveViolation(IViolation v)
        {
            if (v.ViolationId == 0) v.ViolationId = Layer.InsertViolation(v.DriverId, v.SourceId, v.IncidentDate, v.ConvictionDate, v.DMVPoints, v.SeverityId, v.CausedBI, v.FaultChallenged, v.IsDeleted, v.Uuid, v.ViolationListId, v.Code, v.PercentAtFault, v.Points, v.CanChallenge, v.ViolationNumber);
            else Layer.UpdateViolation(v.ViolationId, v.DriverId, v.SourceId, v.IncidentDate, v.ConvictionDate, v.DMVPoints, v.SeverityId, v.CausedBI, v.FaultChallenged, v.IsDeleted, v.Uuid, v.ViolationListId, v.Code, v.PercentAtFault, v.Points, v.CanChallenge, v.ViolationNumber);
        }

        public virtual void SaveOccupation(IOccupation o)
        {
            if (o.OccupationId == 0) o.OccupationId = Layer.InsertOccupation(o.DriverId, o.CategoryId, o.SubCategoryId, o.EmployerName, o.Address1, o.Address2, o.City, o.County, o.PostalCode, o.State, o.IsDeleted, o.ZipFour);
            else Layer.UpdateOccupation(o.OccupationId, o.DriverId, o.CategoryId, o.SubCategoryId, o.EmployerName, o.Address1, o.Address2, o.City, o.County, o.PostalCode, o.State, o.IsDeleted, o.ZipFour);
        }

        public virtual void SaveDriverMetaData(IMetaData m)
        {
            if (m.MetaDataId == 0) m.MetaDataId = Layer.InsertDriverMetaData(m.ParentId, m.IsDeleted, m.DataName, m.DataValue);
            else Layer.UpdateDriverMetaData(m.MetaDataId, m.ParentId, m.IsDeleted, m.DataName, m.DataValue);
        }

        public virtual void SaveVehicle(IVehicle v)
        {
            if (v.VehicleId == 0) v.VehicleId = Layer.InsertVehicle(v.QuoteId, v.VehicleNumber, v.LookupTypeId, v.VIN, v.VINPattern, v.Year, v.Make, v.Model, v.BodyTypeId, v.PerformanceTypeId, v.PrimaryUseTypeId, v.LicensePlate, v.OneWayMiles, v.AnnualMileage, v.OdometerReading, v.DaysCommuting, v.Color, v.GaragingAddress, v.CommutingAddress, v.VerifiedHash, v.IsSalvaged, v.IsFlooded, v.IsDeleted, v.Uuid, v.LossDisposition, v.AssignedDriver, v.Cylinders, v.AntiTheftTypeId, v.CostNewAmount, v.ActualCashValue, v.StatedValue, v.RestraintTypeId, v.IsGrayMarket, v.AntiLockBrakes, v.IsStolen, v.IsSevereIssues, v.IsUsedByOthers, v.DaytimeRunningLights, v.HistoryScore, v.OwnershipTypeId, v.IsFourWheelDrive, v.LicensePlateState, v.BodyStyle, v.IsConvertible, v.PurchaseDate, v.HighRisk, v.PhysicalDamageSurcharge, v.IsUnacceptable, v.IsISOOverride);
            else Layer.UpdateVehicle(v.VehicleId, v.QuoteId, v.VehicleNumber, v.LookupTypeId, v.VIN, v.VINPattern, v.Year, v.Make, v.Model, v.BodyTypeId, v.PerformanceTypeId, v.PrimaryUseTypeId, v.LicensePlate, v.OneWayMiles, v.AnnualMileage, v.OdometerReading, v.DaysCommuting, v.Color, v.GaragingAddress, v.CommutingAddress, v.VerifiedHash, v.IsSalvaged, v.IsFlooded, v.IsDeleted, v.Uuid, v.LossDisposition, v.AssignedDriver, v.Cylinders, v.AntiTheftTypeId, v.CostNewAmount, v.ActualCashValue, v.StatedValue, v.RestraintTypeId, v.IsGrayMarket, v.AntiLockBrakes, v.IsStolen, v.IsSevereIssues, v.IsUsedByOthers, v.DaytimeRunningLights, v.HistoryScore, v.OwnershipTypeId, v.IsFourWheelDrive, v.LicensePlateState, v.BodyStyle, v.IsConvertible, v.PurchaseDate, v.HighRisk, v.PhysicalDamageSurcharge, v.IsUnacceptable, v.IsISOOverride);

            v.AdditionalInterests?.ForEach(X => { X.VehicleId = v.VehicleId; SaveAdditionalInterest(X); });
            v.CustomEquipment?.ForEach(X => { X.VehicleId = v.VehicleId; SaveCustomEquipment(X); });
            v.Coverages?.ForEach(X => { X.VehicleId = v.VehicleId; SaveVehicleCoverage(X); });
            v.MetaData?.ForEach(X => { X.ParentId = v.VehicleId; SaveVehicleMetaData(X); });
            v.Symbols?.ForEach(X => { X.VehicleId = v.VehicleId; SaveVehicleSymbol(X); });
            v.ExistingDamages?.ForEach(X => { X.VehicleId = v.VehicleId; SaveExistingDamage(X); });
        }

        public virtual void SaveAdditionalInterest(IAdditionalInterest a)
        {
            if (a.AdditionalInterestId == 0) a.AdditionalInterestId = Layer.InsertAdditionalInterest(a.VehicleId, a.ListId, a.Address1, a.Address2, a.City, a.County, a.State, a.PostalCode, a.InterestTypeId, a.IsDeleted, a.Uuid, a.Name, a.ZipFour, a.DiamondId);
            else Layer.UpdateAdditionalInterest(a.AdditionalInterestId, a.VehicleId, a.ListId, a.Address1, a.Address2, a.City, a.County, a.State, a.PostalCode, a.InterestTypeId, a.IsDeleted, a.Uuid, a.Name, a.ZipFour, a.DiamondId);
        }

        public virtual void SaveCustomEquipment(ICustomEquipment e)
        {
            if (e.CustomEquipmentId == 0) e.CustomEquipmentId = Layer.InsertCustomEquipment(e.VehicleId, e.ItemDescription, e.ItemValue, e.IsDeleted, e.Uuid);
            else Layer.UpdateCustomEquipment(e.CustomEquipmentId, e.VehicleId, e.ItemDescription, e.ItemValue, e.IsDeleted, e.Uuid);
        }

        public virtual void SaveVehicleCoverage(ICoverage c)
        {
            if (c.CoverageId == 0) c.CoverageId = Layer.InsertVehicleCoverage(c.VehicleId, c.CoverageCodeId, c.CoverageLimitId, c.CoverageOptions, c.Premium, c.Calculation, c.IsDeleted, c.PremiumChange, c.InitialPremium);
            else Layer.UpdateVehicleCoverage(c.CoverageId, c.VehicleId, c.CoverageCodeId, c.CoverageLimitId, c.CoverageOptions, c.Premium, c.Calculation, c.IsDeleted, c.PremiumChange, c.InitialPremium);
        }

        public virtual void SaveVehicleMetaData(IMetaData m)
        {
            if (m.MetaDataId == 0) m.MetaDataId = Layer.InsertVehicleMetaData(m.ParentId, m.IsDeleted, m.DataName, m.DataValue);
            else Layer.UpdateVehicleMetaData(m.MetaDataId, m.ParentId, m.IsDeleted, m.DataName, m.DataValue);
        }

        public virtual void SaveExistingDamage(IExistingDamage e)
        {
            if (e.ExistingDamageId == 0) e.ExistingDamageId = Layer.InsertExistingDamages(e.VehicleId, e.DamageEstimate, e.DamageDescription, e.IsDeleted);
            else Layer.UpdateExistingDamage(e.ExistingDamageId, e.VehicleId, e.DamageEstimate, e.DamageDescription, e.IsDeleted);
        }

        public virtual void SaveClaim(IClaim c)
        {
            if (c.ClaimId == 0) c.ClaimId = Layer.InsertClaim(c.QuoteId, c.Uuid, c.CarrierId, c.ClaimAssociation, c.ClaimSequenceNumber, c.ClaimNumber, c.CLUEFileNumber, c.AtFaultIndicator, c.DriverChallengeable, c.FaultChallengeable, c.Chargeable, c.LossDate, c.IsSubject, c.ViolationAssigned, c.SourceId, c.VehicleMake, c.VehicleModel, c.VehicleVIN, c.PolicyHolderNumber, c.OperatorNumber, c.IsDeleted);
            else Layer.UpdateClaim(c.ClaimId, c.QuoteId, c.Uuid, c.CarrierId, c.ClaimAssociation, c.ClaimSequenceNumber, c.ClaimNumber, c.CLUEFileNumber, c.AtFaultIndicator, c.DriverChallengeable, c.FaultChallengeable, c.Chargeable, c.LossDate, c.IsSubject, c.ViolationAssigned, c.SourceId, c.VehicleMake, c.VehicleModel, c.VehicleVIN, c.PolicyHolderNumber, c.OperatorNumber, c.IsDeleted);

            c.Claimants?.ForEach(X => { X.ClaimId = c.ClaimId; SaveClaimant(X); });
            c.ClaimPayments?.ForEach(X => { X.ClaimId = c.ClaimId; SaveClaimPayment(X); });
        }

        public virtual void SaveClaimant(IClaimant c)
        {
            if (c.ClaimantId == 0) c.ClaimantId = Layer.InsertClaimant(c.ClaimId, c.Uuid, c.DriverNumber, c.DriverAction, c.Title, c.FirstName, c.MiddleName, c.LastName, c.Suffix, c.DateOfBirth, c.Gender, c.LicenseInfo?.LicenseNumber, c.LicenseInfo?.LicenseState, c.IsDeleted, Encode(c.TaxId));
            else Layer.UpdateClaimant(c.ClaimantId, c.ClaimId, c.Uuid, c.DriverNumber, c.DriverAction, c.Title, c.FirstName, c.MiddleName, c.LastName, c.Suffix, c.DateOfBirth, c.Gender, c.LicenseInfo?.LicenseNumber, c.LicenseInfo?.LicenseState, c.IsDeleted, Encode(c.TaxId));
        }

        public virtual void SaveClaimPayment(IClaimPayment p)
        {
            if (p.ClaimPaymentId == 0) p.ClaimPaymentId = Layer.InsertClaimPayment(p.ClaimId, p.AmountPaid, p.Disposition, p.ClaimType, p.IsDeleted, p.Uuid);
            else Layer.UpdateClaimPayment(p.ClaimPaymentId, p.ClaimId, p.AmountPaid, p.Disposition, p.ClaimType, p.IsDeleted, p.Uuid);
        }

        public virtual void SaveAdditionalDriver(IAdditionalDriver a)
        {
            if (a.AdditionalDriverId == 0) a.AdditionalDriverId = Layer.InsertAdditionalDriver(a.QuoteId, a.FirstName, a.LastName, a.Action, a.Match, a.IsDeleted, a.DateOfBirth);
            else UpdateAdditionalDriver(a);

            a.Violations?.ForEach(X => { X.DriverId = a.AdditionalDriverId; SaveAdditionalDriverViolation(X); });
            if (a.LicenseInfo != null)
            {
                a.LicenseInfo.DriverId = a.AdditionalDriverId;
                SaveLicense(a.LicenseInfo);
            }
        }

        public virtual List<IDriver> SelectDriversByQuoteId(int quoteId, bool showDeleted = false)
        {
            var drivers = Layer.SelectDriversByQuoteId(quoteId, showDeleted)?.AsEnumerable().Select(BuildDriver).ToList();
            drivers?.ForEach(X =>
            {
                X.LicenseInfo = SelectLicenseByDriverId(X.DriverId);
                X.Violations = Layer.SelectViolationsByDriverId(X.DriverId, false)?.AsEnumerable().Select(BuildViolation).ToList();
                X.Occupations = Layer.SelectOccupationsByDriverId(X.DriverId, false)?.AsEnumerable().Select(BuildOccupation).ToList();
                X.MetaData = Layer.SelectDriverMetaDataByDriverId(X.DriverId, false)?.AsEnumerable().Select(BuildDriverMetaData).ToList();
            });
            return drivers;
        }

        public virtual ILicense SelectLicenseByDriverId(int driverId)
        {
            var results = Layer.SelectLicenseByDriverId(driverId);
            return results.IsNullOrEmpty() ? null : BuildLicense(results.Rows[0]);
        }

        public virtual List<IVehicle> SelectVehiclesByQuoteId(int quoteId, bool showDeleted = false)
        {
            var vehicles = Layer.SelectVehiclesByQuoteId(quoteId, showDeleted)?.AsEnumerable().Select(BuildVehicle).ToList();
            vehicles?.ForEach(X =>
            {
                X.AdditionalInterests = Layer.SelectAdditionalInterestsByVehicleId(X.VehicleId, false)?.AsEnumerable().Select(BuildAdditionalInterest).ToList();
                X.CustomEquipment = Layer.SelectCustomEquipmentByVehicleId(X.VehicleId, false)?.AsEnumerable().Select(BuildCustomEquipment).ToList();
                X.Coverages = Layer.SelectCoveragesByVehicleId(X.VehicleId, false)?.AsEnumerable().Select(BuildCoverage).ToList();
                X.MetaData = Layer.SelectVehicleMetaDataByVehicleId(X.VehicleId, false)?.AsEnumerable().Select(BuildVehicleMetaData).ToList();
                X.Symbols = SelectVehicleSymbolsByVehicleId(X.VehicleId);
                X.ExistingDamages = Layer.SelectExistingDamageByVehicleId(X.VehicleId)?.AsEnumerable().Select(BuildExistingDamage).ToList();
            });
            return vehicles;
        }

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
