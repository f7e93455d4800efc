-- SQL Server stand-in, Portal database: Drivers, vehicles, claims and possible additional drivers of a quote (vehicle coverages: Coverage of quote.sql)
CREATE TABLE Driver (DriverId integer PRIMARY KEY AUTOINCREMENT, QuoteId int, DriverNumber int, FirstName varchar(100), MiddleName varchar(100), LastName varchar(100), Suffix varchar(10), DateOfBirth date, Gender varchar(10), MaritalStatusId int, RelationshipId int, IsExcluded bit, IsDeleted bit, Uuid varchar(50), OccupationalStatusId int, SR22Requested bit, TaxId varchar(200), MVRStatusId int, IsDistantStudent bit, IsGoodDriver bit, IsGoodStudent bit, IsTrainingCredit bit, TrainingCompletionDate datetime, EmployerName varchar(100), EmployerAddress varchar(100), EmployerCity varchar(100), EmployerState varchar(2), EmployerPostalCode varchar(10), MatureDriverCourseCertificate datetime, DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE License (LicenseId integer PRIMARY KEY AUTOINCREMENT, DriverId int, LicenseTypeId int, LicenseNumber varchar(200), LicenseState varchar(2), LicenseStatusId int, MVRStatusId int, VerifiedHash varchar(200), DateLicensed date, IntDateLicensed date, IsDeleted bit, MonthsLicensed int, MonthsLicensedInternationally int, DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE Violation (ViolationId integer PRIMARY KEY AUTOINCREMENT, DriverId int, SourceId int, IncidentDate date, ConvictionDate date, DMVPoints int, SeverityId int, CausedBI bit, FaultChallenged bit, IsDeleted bit, Uuid varchar(50), ViolationListId int, Code varchar(20), PercentAtFault int, CanChallenge bit, ViolationNumber int, DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE Occupation (OccupationId integer PRIMARY KEY AUTOINCREMENT, DriverId int, CategoryId int, SubCategoryId int, EmployerName varchar(100), Address1 varchar(100), Address2 varchar(100), City varchar(100), County varchar(100), State varchar(2), PostalCode varchar(10), ZipFour varchar(4), IsDeleted bit, DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE DriverMetaData (DriverMetaDataId integer PRIMARY KEY AUTOINCREMENT, DriverId int, IsDeleted bit, DataName varchar(200), DataValue varchar(2000), DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE Vehicle (VehicleId integer PRIMARY KEY AUTOINCREMENT, QuoteId int, VehicleNumber int, LookupTypeId int, VIN varchar(20), VINPattern varchar(20), Year int, Make varchar(50), Model varchar(50), BodyTypeId int, PerformanceTypeId int, PrimaryUseTypeId int, LicensePlate varchar(20), OneWayMiles int, AnnualMileage int, OdometerReading int, DaysCommuting int, Color varchar(20), GaragingAddress int, CommutingAddress int, VerifiedHash varchar(200), IsSalvaged bit, IsFlooded bit, IsDeleted bit, Uuid varchar(50), LossDisposition varchar(50), AssignedDriver int, Cylinders int, AntiTheftTypeId int, CostNewAmount int, ActualCashValue int, StatedValue int, RestraintTypeId int, IsGrayMarket bit, AntiLockBrakes bit, IsStolen bit, IsSevereIssues bit, IsUsedByOthers bit, DaytimeRunningLights bit, HistoryScore int, OwnershipTypeId int, IsFourWheelDrive bit, LicensePlateState varchar(2), BodyStyle varchar(50), IsConvertible bit, PurchaseDate datetime, HighRisk bit, PhysicalDamageSurcharge decimal(18,2), IsISOOverride bit, DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE AdditionalInterest (AdditionalInterestId integer PRIMARY KEY AUTOINCREMENT, VehicleId int, ListId int, InterestTypeId int, Name varchar(100), Address1 varchar(100), Address2 varchar(100), City varchar(100), County varchar(100), State varchar(2), PostalCode varchar(10), ZipFour varchar(4), IsDeleted bit, Uuid varchar(50), DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE CustomEquipment (CustomEquipmentId integer PRIMARY KEY AUTOINCREMENT, VehicleId int, ItemDescription varchar(200), ItemValue decimal(18,2), IsDeleted bit, Uuid varchar(50), DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE VehicleMetaData (VehicleMetaDataId integer PRIMARY KEY AUTOINCREMENT, VehicleId int, IsDeleted bit, DataName varchar(200), DataValue varchar(2000), DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE VehicleSymbol (VehicleSymbolId integer PRIMARY KEY AUTOINCREMENT, VehicleId int, VehicleSymbolTypeId int, Value varchar(50), IsDeleted bit, DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE ExistingDamage (ExistingDamageId integer PRIMARY KEY AUTOINCREMENT, VehicleId int, DamageEstimate int, DamageDescription varchar(200), IsDeleted bit, DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE Claim (ClaimId integer PRIMARY KEY AUTOINCREMENT, QuoteId int, Uuid varchar(50), CarrierId varchar(50), ClaimAssociation varchar(50), ClaimSequenceNumber int, ClaimNumber varchar(50), CLUEFileNumber varchar(50), AtFaultIndicator varchar(10), DriverChallengeable bit, FaultChallengeable bit, Chargeable bit, LossDate datetime, IsSubject bit, ViolationAssigned bit, SourceId int, VehicleMake varchar(50), VehicleModel varchar(50), VehicleVIN varchar(20), PolicyHolderNumber int, OperatorNumber int, IsDeleted bit, DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE Claimant (ClaimantId integer PRIMARY KEY AUTOINCREMENT, CliamId int, Uuid varchar(50), DriverNumber int, DriverAction varchar(50), Title varchar(10), FirstName varchar(100), MiddleName varchar(100), LastName varchar(100), Suffix varchar(10), DateOfBirth datetime, Gender varchar(10), LicenseNumber varchar(50), LicenseState varchar(2), IsDeleted bit, TaxId varchar(200), DateAded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE ClaimPayment (ClaimPaymentId integer PRIMARY KEY AUTOINCREMENT, ClaimId int, AmountPaid decimal(18,2), Disposition varchar(50), ClaimType varchar(50), IsDeleted bit, Uuid varchar(50), DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE AdditionalDriver (DriverId integer PRIMARY KEY AUTOINCREMENT, QuoteId int, FirstName varchar(100), LastName varchar(100), "Action" varchar(50), "Match" varchar(50), IsDeleted bit, DateOfBirth datetime, DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE AdditionalDriverViolation (ViolationId integer PRIMARY KEY AUTOINCREMENT, DriverId int, SourceId int, IncidentDate datetime, ConvictionDate datetime, IsDeleted bit, ViolationListId int, DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
-- an additional driver's license is stored under its id as License.DriverId: keep its ids apart from drivers'
INSERT INTO sqlite_sequence (name, seq) VALUES ('AdditionalDriver', 1000000);
GO
CREATE PROCEDURE Portal.InsertDriver AS
INSERT INTO Driver (QuoteId, DriverNumber, FirstName, MiddleName, LastName, Suffix, DateOfBirth, Gender, MaritalStatusId, RelationshipId, IsExcluded, IsDeleted, Uuid, OccupationalStatusId, SR22Requested, TaxId, MVRStatusId, IsDistantStudent, IsGoodDriver, IsGoodStudent, IsTrainingCredit, TrainingCompletionDate, EmployerName, EmployerAddress, EmployerCity, EmployerState, EmployerPostalCode, MatureDriverCourseCertificate)
VALUES (@QuoteId, @DriverNumber, @FirstName, @MiddleName, @LastName, @Suffix, @DateOfBirth, @Gender, @MaritalStatusId, @RelationshipId, @IsExcluded, @IsDeleted, @Uuid, @OccupationalStatusId, @SR22Requested, @TaxId, @MVRStatusId, @IsDistantStudent, @IsGoodDriver, @IsGoodStudent, @IsTrainingCredit, @TrainingCompletionDate, @EmployerName, @EmployerAddress, @EmployerCity, @EmployerState, @EmployerPostalCode, @MatureDriverCourseCertificate);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateDriver AS
UPDATE Driver SET (QuoteId, DriverNumber, FirstName, MiddleName, LastName, Suffix, DateOfBirth, Gender, MaritalStatusId, RelationshipId, IsExcluded, IsDeleted, Uuid, OccupationalStatusId, SR22Requested, TaxId, MVRStatusId, IsDistantStudent, IsGoodDriver, IsGoodStudent, IsTrainingCredit, TrainingCompletionDate, EmployerName, EmployerAddress, EmployerCity, EmployerState, EmployerPostalCode, MatureDriverCourseCertificate, LastModified)
= (@QuoteId, @DriverNumber, @FirstName, @MiddleName, @LastName, @Suffix, @DateOfBirth, @Gender, @MaritalStatusId, @RelationshipId, @IsExcluded, @IsDeleted, @Uuid, @OccupationalStatusId, @SR22Requested, @TaxId, @MVRStatusId, @IsDistantStudent, @IsGoodDriver, @IsGoodStudent, @IsTrainingCredit, @TrainingCompletionDate, @EmployerName, @EmployerAddress, @EmployerCity, @EmployerState, @EmployerPostalCode, @MatureDriverCourseCertificate, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE DriverId = @DriverId;
GO
CREATE PROCEDURE Portal.SelectDriversByQuoteId AS
SELECT * FROM Driver WHERE QuoteId = @QuoteId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertLicense AS
INSERT INTO License (DriverId, LicenseTypeId, LicenseNumber, LicenseState, LicenseStatusId, MVRStatusId, VerifiedHash, DateLicensed, IntDateLicensed, IsDeleted, MonthsLicensed, MonthsLicensedInternationally)
VALUES (@DriverId, @LicenseTypeId, @LicenseNumber, @LicenseState, @LicenseStatusId, @MVRStatusId, @VerifiedHash, @DateLicensed, @IntDateLicensed, @IsDeleted, @MonthsLicensed, @MonthsLicensedInternationally);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateLicense AS
UPDATE License SET (DriverId, LicenseTypeId, LicenseNumber, LicenseState, LicenseStatusId, MVRStatusId, VerifiedHash, DateLicensed, IntDateLicensed, IsDeleted, MonthsLicensed, MonthsLicensedInternationally, LastModified)
= (@DriverId, @LicenseTypeId, @LicenseNumber, @LicenseState, @LicenseStatusId, @MVRStatusId, @VerifiedHash, @DateLicensed, @IntDateLicensed, @IsDeleted, @MonthsLicensed, @MonthsLicensedInternationally, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE LicenseId = @LicenseId;
GO
CREATE PROCEDURE Portal.SelectLicenseByDriverId AS
SELECT * FROM License WHERE DriverId = @DriverId AND NOT IsDeleted;
GO
CREATE PROCEDURE Portal.InsertViolation AS
INSERT INTO Violation (DriverId, SourceId, IncidentDate, ConvictionDate, DMVPoints, SeverityId, CausedBI, FaultChallenged, IsDeleted, Uuid, ViolationListId, Code, PercentAtFault, CanChallenge, ViolationNumber)
VALUES (@DriverId, @SourceId, @IncidentDate, @ConvictionDate, @DMVPoints, @SeverityId, @CausedBI, @FaultChallenged, @IsDeleted, @Uuid, @ViolationListId, @Code, @PercentAtFault, @CanChallenge, @ViolationNumber);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateViolations AS
UPDATE Violation SET (DriverId, SourceId, IncidentDate, ConvictionDate, DMVPoints, SeverityId, CausedBI, FaultChallenged, IsDeleted, Uuid, ViolationListId, Code, PercentAtFault, CanChallenge, ViolationNumber, LastModified)
= (@DriverId, @SourceId, @IncidentDate, @ConvictionDate, @DMVPoints, @SeverityId, @CausedBI, @FaultChallenged, @IsDeleted, @Uuid, @ViolationListId, @Code, @PercentAtFault, @CanChallenge, @ViolationNumber, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE ViolationId = @ViolationId;
GO
CREATE PROCEDURE Portal.SelectViolationsByDriverId AS
SELECT * FROM Violation WHERE DriverId = @DriverId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertOccupation AS
INSERT INTO Occupation (DriverId, CategoryId, SubCategoryId, EmployerName, Address1, Address2, City, County, State, PostalCode, ZipFour, IsDeleted)
VALUES (@DriverId, @CategoryId, @SubCategoryId, @EmployerName, @Address1, @Address2, @City, @Country, @State, @PostalCode, @ZipFour, @IsDeleted);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateOccupation AS
UPDATE Occupation SET (DriverId, CategoryId, SubCategoryId, EmployerName, Address1, Address2, City, County, State, PostalCode, ZipFour, IsDeleted, LastModified)
= (@DriverId, @CategoryId, @SubCategoryId, @EmployerName, @Address1, @Address2, @City, @Country, @State, @PostalCode, @ZipFour, @IsDeleted, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE OccupationId = @OccupationId;
GO
CREATE PROCEDURE Portal.SelectOccupationsByDriverId AS
SELECT * FROM Occupation WHERE DriverId = @DriverId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertDriverMetaData AS
INSERT INTO DriverMetaData (DriverId, IsDeleted, DataName, DataValue)
VALUES (@DriverId, @IsDeleted, @DataName, @DataValue);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateDriverMetaData AS
UPDATE DriverMetaData SET (DriverId, IsDeleted, DataName, DataValue, LastModified)
= (@DriverId, @IsDeleted, @DataName, @DataValue, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE DriverMetaDataId = @DriverMetaDataId;
GO
CREATE PROCEDURE Portal.SelectDriverMetaDataByDriverId AS
SELECT * FROM DriverMetaData WHERE DriverId = @DriverId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertVehicle AS
INSERT INTO Vehicle (QuoteId, VehicleNumber, LookupTypeId, VIN, VINPattern, Year, Make, Model, BodyTypeId, PerformanceTypeId, PrimaryUseTypeId, LicensePlate, OneWayMiles, AnnualMileage, OdometerReading, DaysCommuting, Color, GaragingAddress, CommutingAddress, VerifiedHash, IsSalvaged, IsFlooded, IsDeleted, Uuid, LossDisposition, AssignedDriver, Cylinders, AntiTheftTypeId, CostNewAmount, ActualCashValue, StatedValue, RestraintTypeId, IsGrayMarket, AntiLockBrakes, IsStolen, IsSevereIssues, IsUsedByOthers, DaytimeRunningLights, HistoryScore, OwnershipTypeId, IsFourWheelDrive, LicensePlateState, BodyStyle, IsConvertible, PurchaseDate, HighRisk, PhysicalDamageSurcharge, IsISOOverride)
VALUES (@QuoteId, @VehicleNumber, @LookupTypeId, @VIN, @VINPattern, @Year, @Make, @Model, @BodyTypeId, @PerformanceTypeId, @PrimaryUseTypeId, @LicensePlate, @OneWayMiles, @AnnualMileage, @OdometerReading, @DaysCommuting, @Color, @GaragingAddress, @CommutingAddress, @VerifiedHash, @IsSalvaged, @IsFlooded, @IsDeleted, @Uuid, @LossDisposition, @AssignedDriver, @Cylinders, @AntiTheftTypeId, @CostNewAmount, @ActualCashValue, @StatedValue, @RestraintTypeId, @IsGrayMarket, @AntiLockBrakes, @IsStolen, @IsSevereIssues, @IsUsedByOthers, @DaytimeRunningLights, @HistoryScore, @OwnershipTypeId, @IsFourWheelDrive, @LicensePlateState, @BodyStyle, @IsConvertible, @PurchaseDate, @HighRisk, @PhysicalDamageSurcharge, @IsISOOverride);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateVehicle AS
UPDATE Vehicle SET (QuoteId, VehicleNumber, LookupTypeId, VIN, VINPattern, Year, Make, Model, BodyTypeId, PerformanceTypeId, PrimaryUseTypeId, LicensePlate, OneWayMiles, AnnualMileage, OdometerReading, DaysCommuting, Color, GaragingAddress, CommutingAddress, VerifiedHash, IsSalvaged, IsFlooded, IsDeleted, Uuid, LossDisposition, AssignedDriver, Cylinders, AntiTheftTypeId, CostNewAmount, ActualCashValue, StatedValue, RestraintTypeId, IsGrayMarket, AntiLockBrakes, IsStolen, IsSevereIssues, IsUsedByOthers, DaytimeRunningLights, HistoryScore, OwnershipTypeId, IsFourWheelDrive, LicensePlateState, BodyStyle, IsConvertible, PurchaseDate, HighRisk, PhysicalDamageSurcharge, IsISOOverride, LastModified)
= (@QuoteId, @VehicleNumber, @LookupTypeId, @VIN, @VINPattern, @Year, @Make, @Model, @BodyTypeId, @PerformanceTypeId, @PrimaryUseTypeId, @LicensePlate, @OneWayMiles, @AnnualMileage, @OdometerReading, @DaysCommuting, @Color, @GaragingAddress, @CommutingAddress, @VerifiedHash, @IsSalvaged, @IsFlooded, @IsDeleted, @Uuid, @LossDisposition, @AssignedDriver, @Cylinders, @AntiTheftTypeId, @CostNewAmount, @ActualCashValue, @StatedValue, @RestraintTypeId, @IsGrayMarket, @AntiLockBrakes, @IsStolen, @IsSevereIssues, @IsUsedByOthers, @DaytimeRunningLights, @HistoryScore, @OwnershipTypeId, @IsFourWheelDrive, @LicensePlateState, @BodyStyle, @IsConvertible, @PurchaseDate, @HighRisk, @PhysicalDamageSurcharge, @IsISOOverride, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE VehicleId = @VehicleId;
GO
CREATE PROCEDURE Portal.SelectVehiclesByQuoteId AS
SELECT * FROM Vehicle WHERE QuoteId = @QuoteId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertAdditionalInterest AS
INSERT INTO AdditionalInterest (VehicleId, ListId, InterestTypeId, Name, Address1, Address2, City, County, State, PostalCode, ZipFour, IsDeleted, Uuid)
VALUES (@VehicleId, @ListId, @InterestTypeId, @Name, @Address1, @Address2, @City, @County, @State, @PostalCode, @ZipFour, @IsDeleted, @Uuid);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateAdditionalInterest AS
UPDATE AdditionalInterest SET (VehicleId, ListId, InterestTypeId, Name, Address1, Address2, City, County, State, PostalCode, ZipFour, IsDeleted, Uuid, LastModified)
= (@VehicleId, @ListId, @InterestTypeId, @Name, @Address1, @Address2, @City, @County, @State, @PostalCode, @ZipFour, @IsDeleted, @Uuid, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE AdditionalInterestId = @AdditionalInterestId;
GO
CREATE PROCEDURE Portal.SelectAdditionalInterestsByVehicleId AS
SELECT * FROM AdditionalInterest WHERE VehicleId = @VehicleId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertCustomEquipment AS
INSERT INTO CustomEquipment (VehicleId, ItemDescription, ItemValue, IsDeleted, Uuid)
VALUES (@VehicleId, @ItemDescription, @ItemValue, @IsDeleted, @Uuid);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateCustomEquipment AS
UPDATE CustomEquipment SET (VehicleId, ItemDescription, ItemValue, IsDeleted, Uuid, LastModified)
= (@VehicleId, @ItemDescription, @ItemValue, @IsDeleted, @Uuid, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE CustomEquipmentId = @CustomEquipmentId;
GO
CREATE PROCEDURE Portal.SelectCustomEquipmentByVehicleId AS
SELECT * FROM CustomEquipment WHERE VehicleId = @VehicleId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertVehicleMetaData AS
INSERT INTO VehicleMetaData (VehicleId, IsDeleted, DataName, DataValue)
VALUES (@VehicleId, @IsDeleted, @DataName, @DataValue);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateVehicleMetaData AS
UPDATE VehicleMetaData SET (VehicleId, IsDeleted, DataName, DataValue, LastModified)
= (@VehicleId, @IsDeleted, @DataName, @DataValue, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE VehicleMetaDataId = @VehicleMetaDataId;
GO
CREATE PROCEDURE Portal.SelectVehicleMetaDataByVehicleId AS
SELECT * FROM VehicleMetaData WHERE VehicleId = @VehicleId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertVehicleSymbol AS
INSERT INTO VehicleSymbol (VehicleId, VehicleSymbolTypeId, Value, IsDeleted)
VALUES (@VehicleId, @VehicleSymbolTypeId, @Value, @IsDeleted);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateVehicleSymbol AS
UPDATE VehicleSymbol SET (VehicleId, VehicleSymbolTypeId, Value, IsDeleted, LastModified)
= (@VehicleId, @VehicleSymbolTypeId, @Value, @IsDeleted, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE VehicleSymbolId = @VehicleSymbolId;
GO
CREATE PROCEDURE Portal.SelectVehicleSymbolsByVehicleId AS
SELECT * FROM VehicleSymbol WHERE VehicleId = @VehicleId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertExistingDamage AS
INSERT INTO ExistingDamage (VehicleId, DamageEstimate, DamageDescription, IsDeleted)
VALUES (@VehicleId, @DamageEstimate, @DamageDescription, @IsDeleted);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateExistingDamage AS
UPDATE ExistingDamage SET (VehicleId, DamageEstimate, DamageDescription, IsDeleted, LastModified)
= (@VehicleId, @DamageEstimate, @DamageDescription, @IsDeleted, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE ExistingDamageId = @ExistingDamageId;
GO
CREATE PROCEDURE Portal.SelectExistingDamageByVehicleId AS
SELECT * FROM ExistingDamage WHERE VehicleId = @VehicleId AND NOT IsDeleted;
GO
CREATE PROCEDURE Portal.InsertVehicleCoverage AS
INSERT INTO Coverage (VehicleId, CoverageCodeId, CoverageLimitId, CoverageOptions, Premium, Calculation, IsDeleted, PremiumChange, InitialPremium)
VALUES (@VehicleId, @CoverageCodeId, @CoverageLimitId, @CoverageOptions, @Premium, @Calculation, @IsDeleted, @PremiumChange, @InitialPremium);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateVehicleCoverage AS
UPDATE Coverage SET (VehicleId, CoverageCodeId, CoverageLimitId, CoverageOptions, Premium, Calculation, IsDeleted, PremiumChange, InitialPremium, LastModified)
= (@VehicleId, @CoverageCodeId, @CoverageLimitId, @CoverageOptions, @Premium, @Calculation, @IsDeleted, @PremiumChange, @InitialPremium, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE CoverageId = @CoverageId;
GO
CREATE PROCEDURE Portal.SelectCoveragesByVehicleId AS
SELECT * FROM Coverage WHERE VehicleId = @VehicleId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertClaim AS
INSERT INTO Claim (QuoteId, Uuid, CarrierId, ClaimAssociation, ClaimSequenceNumber, ClaimNumber, CLUEFileNumber, AtFaultIndicator, DriverChallengeable, FaultChallengeable, Chargeable, LossDate, IsSubject, ViolationAssigned, SourceId, VehicleMake, VehicleModel, VehicleVIN, PolicyHolderNumber, OperatorNumber, IsDeleted)
VALUES (@QuoteId, @Uuid, @CarrierId, @ClaimAssociation, @ClaimSequenceNumber, @ClaimNumber, @CLUEFileNumber, @AtFaultIndicator, @DriverChallengeable, @FaultChallenageable, @Chargeable, @LossDate, @IsSubject, @ViolationAssigned, @SourceId, @VehicleMake, @VehicleModel, @VehicleVIN, @PolicyHolderNumber, @OperatorNumber, @IsDeleted);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateClaim AS
UPDATE Claim SET (QuoteId, Uuid, CarrierId, ClaimAssociation, ClaimSequenceNumber, ClaimNumber, CLUEFileNumber, AtFaultIndicator, DriverChallengeable, FaultChallengeable, Chargeable, LossDate, IsSubject, ViolationAssigned, SourceId, VehicleMake, VehicleModel, VehicleVIN, PolicyHolderNumber, OperatorNumber, IsDeleted, LastModified)
= (@QuoteId, @Uuid, @CarrierId, @ClaimAssociation, @ClaimSequenceNumber, @ClaimNumber, @CLUEFileNumber, @AtFaultIndicator, @DriverChallengeable, @FaultChallenageable, @Chargeable, @LossDate, @IsSubject, @ViolationAssigned, @SourceId, @VehicleMake, @VehicleModel, @VehicleVIN, @PolicyHolderNumber, @OperatorNumber, @IsDeleted, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE ClaimId = @ClaimId;
GO
CREATE PROCEDURE Portal.SelectClaimsByQuoteId AS
SELECT * FROM Claim WHERE QuoteId = @QuoteId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertClaimant AS
INSERT INTO Claimant (CliamId, Uuid, DriverNumber, DriverAction, Title, FirstName, MiddleName, LastName, Suffix, DateOfBirth, Gender, LicenseNumber, LicenseState, IsDeleted, TaxId)
VALUES (@ClaimId, @Uuid, @DriverNumber, @DriverAction, @Title, @FirstName, @MiddleName, @LastName, @Suffix, @DateOfBirth, @Gender, @LicenseNumber, @LicenseState, @IsDeleted, @TaxId);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateClaimant AS
UPDATE Claimant SET (CliamId, Uuid, DriverNumber, DriverAction, Title, FirstName, MiddleName, LastName, Suffix, DateOfBirth, Gender, LicenseNumber, LicenseState, IsDeleted, TaxId, LastModified)
= (@ClaimId, @Uuid, @DriverNumber, @DriverAction, @Title, @FirstName, @MiddleName, @LastName, @Suffix, @DateOfBirth, @Gender, @LicenseNumber, @LicenseState, @IsDeleted, @TaxId, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE ClaimantId = @ClaimantId;
GO
CREATE PROCEDURE Portal.SelectClaimantsByClaimId AS
SELECT * FROM Claimant WHERE CliamId = @ClaimId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertClaimPayment AS
INSERT INTO ClaimPayment (ClaimId, AmountPaid, Disposition, ClaimType, IsDeleted, Uuid)
VALUES (@ClaimId, @AmountPaid, @Disposition, @ClaimType, @IsDeleted, @Uuid);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateClaimPayment AS
UPDATE ClaimPayment SET (ClaimId, AmountPaid, Disposition, ClaimType, IsDeleted, Uuid, LastModified)
= (@ClaimId, @AmountPaid, @Disposition, @ClaimType, @IsDeleted, @Uuid, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE ClaimPaymentId = @ClaimPaymentId;
GO
CREATE PROCEDURE Portal.SelectClaimPaymentsByClaimId AS
SELECT * FROM ClaimPayment WHERE ClaimId = @ClaimId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertAdditionalDrivers AS
INSERT INTO AdditionalDriver (QuoteId, FirstName, LastName, "Action", "Match", IsDeleted, DateOfBirth)
VALUES (@QuoteId, @FirstName, @LastName, @Action, @Match, @IsDeleted, @DateOfBirth);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateAdditionalDrivers AS
UPDATE AdditionalDriver SET (QuoteId, FirstName, LastName, "Action", "Match", IsDeleted, DateOfBirth, LastModified)
= (@QuoteId, @FirstName, @LastName, @Action, @Match, @IsDeleted, @DateOfBirth, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE DriverId = @DriverId;
GO
CREATE PROCEDURE Portal.SelectAdditionalDriversByQuoteId AS
SELECT * FROM AdditionalDriver WHERE QuoteId = @QuoteId AND NOT IsDeleted;
GO
CREATE PROCEDURE Portal.InsertAdditionalDriverViolations AS
INSERT INTO AdditionalDriverViolation (DriverId, SourceId, IncidentDate, ConvictionDate, IsDeleted, ViolationListId)
VALUES (@DriverId, @SourceId, @IncidentDate, @ConvictionDate, @IsDeleted, @ViolationListId);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateAdditionalDriverViolations AS
UPDATE AdditionalDriverViolation SET (DriverId, SourceId, IncidentDate, ConvictionDate, IsDeleted, ViolationListId, LastModified)
= (@DriverId, @SourceId, @IncidentDate, @ConvictionDate, @IsDeleted, @ViolationListId, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE ViolationId = @ViolationId;
GO
CREATE PROCEDURE Portal.SelectAdditionalDriverViolationsByDriverId AS
SELECT * FROM AdditionalDriverViolation WHERE DriverId = @DriverId AND NOT IsDeleted;
GO
