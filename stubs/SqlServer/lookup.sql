-- SQL Server stand-in, Portal database: Reference lookups: one table and one procedure per list. Per-program lists hold program 0's rows
-- (the default the persistence falls back to) and, for a few lists, program 1's own rows. Violation rule
-- properties exist for program 1 only and no ISO body style is mapped yet: such lists answer empty.
CREATE TABLE CoverageCodeList (CoverageCodeId integer PRIMARY KEY, ProgramId int, CoverageCode varchar(10), Description varchar(100));
INSERT INTO CoverageCodeList VALUES (1, 0, 'BI', 'Bodily Injury'), (2, 0, 'PD', 'Property Damage'), (3, 1, 'BI', 'Bodily Injury'), (4, 1, 'COLL', 'Collision');
CREATE TABLE CoverageLimitList (CoverageLimitId integer PRIMARY KEY, ProgramId int, CoverageCode varchar(10), Description varchar(100));
INSERT INTO CoverageLimitList VALUES (1, 0, 'BI', '15/30'), (2, 0, 'PD', '10');
CREATE TABLE FeeList (FeeListId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO FeeList VALUES (1, 0, 'POLICY', 'Policy Fee'), (2, 0, 'SR22', 'SR-22 Filing Fee');
CREATE TABLE InsuredRelationshipList (RelationshipId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO InsuredRelationshipList VALUES (1, 0, 'SELF', 'Named Insured'), (2, 0, 'SPOUSE', 'Spouse'), (3, 0, 'CHILD', 'Child');
CREATE TABLE InsuredTypeList (InsuredTypeId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO InsuredTypeList VALUES (1, 0, 'IND', 'Individual'), (2, 0, 'BUS', 'Business');
CREATE TABLE LicenseStatusList (LicenseStatusId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO LicenseStatusList VALUES (1, 0, 'VALID', 'Valid'), (2, 0, 'SUSP', 'Suspended');
CREATE TABLE LicenseTypeList (LicenseTypeId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO LicenseTypeList VALUES (1, 0, 'US', 'US License'), (2, 0, 'INTL', 'International');
CREATE TABLE MaritalStatusList (MaritalStatusId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO MaritalStatusList VALUES (1, 0, 'S', 'Single'), (2, 0, 'M', 'Married');
CREATE TABLE ModifierTypeList (ModifierTypeId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO ModifierTypeList VALUES (1, 0, 'GOOD', 'Good Driver'), (2, 0, 'MULTI', 'Multi Car');
CREATE TABLE OccupationalStatusList (OccupationalStatusId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO OccupationalStatusList VALUES (1, 0, 'EMP', 'Employed'), (2, 0, 'RET', 'Retired');
CREATE TABLE BodyTypeList (BodyTypeId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO BodyTypeList VALUES (1, 0, 'SEDAN', 'Sedan'), (2, 0, 'PICKUP', 'Pickup');
CREATE TABLE PerformanceTypeList (PerformanceTypeId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO PerformanceTypeList VALUES (1, 0, 'STD', 'Standard'), (2, 0, 'SPORT', 'Sports');
CREATE TABLE PrimaryUseTypeList (PrimaryUseTypeId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO PrimaryUseTypeList VALUES (1, 0, 'PLEASURE', 'Pleasure'), (2, 0, 'COMMUTE', 'Commute');
CREATE TABLE PaymentPlanList (PaymentPlanListId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100), IsEft bit, NumberOfPayments int,
    FirstDueDays int, DownPayment decimal(9,2), DateAdded datetime, LastModified datetime, IsPaidInFull bit, Term int);
INSERT INTO PaymentPlanList VALUES (1, 0, 'PIF', 'Paid in Full', 0, 1, 0, 100, '2020-01-01 00:00:00.000', '2020-01-01 00:00:00.000', 1, 6),
    (2, 0, 'MONTHLY', 'Monthly', 1, 6, 30, 16.67, '2020-01-01 00:00:00.000', '2020-01-01 00:00:00.000', 0, 6),
    (3, 1, 'PIF12', 'Paid in Full', 0, 1, 0, 100, '2021-01-01 00:00:00.000', '2021-01-01 00:00:00.000', 1, 12);
CREATE TABLE UnderwritingQuestionList (UnderwritingQuestionId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(200));
INSERT INTO UnderwritingQuestionList VALUES (1, 0, 'DUI', 'Any driver convicted of DUI in the last 5 years?'), (2, 0, 'BUSUSE', 'Any vehicle used for business?');
CREATE TABLE AdditionalInterestTypeList (AdditionalInterestTypeId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO AdditionalInterestTypeList VALUES (1, 0, 'LH', 'Lienholder'), (2, 0, 'LS', 'Lessor');
CREATE TABLE DocumentOptionList (DocumentOptionId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO DocumentOptionList VALUES (1, 0, 'EMAIL', 'Email'), (2, 0, 'MAIL', 'Mail');
CREATE TABLE PolicyStatusList (PolicyStatusId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO PolicyStatusList VALUES (1, 0, 'QUOTE', 'Quote'), (2, 0, 'BOUND', 'Bound');
CREATE TABLE ViolationList (ViolationListId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO ViolationList VALUES (1, 0, 'SPD', 'Speeding'), (2, 0, 'DUI', 'Driving Under the Influence'), (3, 1, 'SPD', 'Speeding');
CREATE TABLE OwnershipTypeList (OwnershipTypeId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO OwnershipTypeList VALUES (1, 0, 'OWNED', 'Owned'), (2, 0, 'LEASED', 'Leased');
CREATE TABLE RestraintTypeList (RestraintTypeId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO RestraintTypeList VALUES (1, 0, 'AIRBAG', 'Airbags'), (2, 0, 'BELT', 'Seat Belts');
CREATE TABLE ViolationRulePropertyList (ViolationRulePropertyId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO ViolationRulePropertyList VALUES (1, 1, 'LOOKBACK', '36');
CREATE TABLE PolicyImageStatusList (PolicyImageStatusId integer PRIMARY KEY, ProgramId int, Code varchar(20), Description varchar(100));
INSERT INTO PolicyImageStatusList VALUES (1, 0, 'PENDING', 'Pending'), (2, 0, 'DONE', 'Complete');
CREATE TABLE CarrierList (CarrierId integer PRIMARY KEY, Code varchar(20), Description varchar(100));
INSERT INTO CarrierList VALUES (1, 'CYS', 'CysaRio Insurance'), (2, 'OTHER', 'Other Carrier');
CREATE TABLE MVRStatusList (MVRStatusId integer PRIMARY KEY, Code varchar(20), Description varchar(100));
INSERT INTO MVRStatusList VALUES (1, 'CLEAR', 'Clear'), (2, 'HIT', 'Hit');
CREATE TABLE PayeeList (PayeeId integer PRIMARY KEY, Code varchar(20), Description varchar(100));
INSERT INTO PayeeList VALUES (1, 'INSURED', 'Insured'), (2, 'AGENT', 'Agent');
CREATE TABLE ProgramList (ProgramId integer PRIMARY KEY, Code varchar(20), Description varchar(100));
INSERT INTO ProgramList VALUES (0, 'DEFAULT', 'Default Program'), (1, 'AUTO', 'Personal Auto');
CREATE TABLE ProgramVersionList (ProgramVersionId integer PRIMARY KEY, Code varchar(20), Description varchar(100));
INSERT INTO ProgramVersionList VALUES (1, 'V1', 'Version 1'), (2, 'V2', 'Version 2');
CREATE TABLE ReportStatusList (ReportStatusId integer PRIMARY KEY, Code varchar(20), Description varchar(100));
INSERT INTO ReportStatusList VALUES (1, 'ORDERED', 'Ordered'), (2, 'RECEIVED', 'Received');
CREATE TABLE ReportSourceList (ReportSourceId integer PRIMARY KEY, Code varchar(20), Description varchar(100));
INSERT INTO ReportSourceList VALUES (1, 'CLUE', 'CLUE'), (2, 'MVR', 'Motor Vehicle Report');
CREATE TABLE ReportTypeList (ReportTypeId integer PRIMARY KEY, Code varchar(20), Description varchar(100));
INSERT INTO ReportTypeList VALUES (1, 'CLUE', 'Claims History'), (2, 'MVR', 'Driving Record');
CREATE TABLE QuotingScopeList (QuotingScopeId integer PRIMARY KEY, Code varchar(20), Description varchar(100));
INSERT INTO QuotingScopeList VALUES (1, 'NEW', 'New Business'), (2, 'ENDORSE', 'Endorsement');
CREATE TABLE ISOBodyStyleMappingList (ISOBodyStyleMappingId integer PRIMARY KEY, ISOBodyStyle varchar(20), BodyTypeCode varchar(20));
CREATE TABLE RegionList (RegionId integer PRIMARY KEY, Code varchar(20), Description varchar(100));
INSERT INTO RegionList VALUES (1, 'NORTH', 'North'), (2, 'SOUTH', 'South');
CREATE TABLE ITCMappingList (ITCMappingId integer PRIMARY KEY, ITCDescription varchar(100), State varchar(2), Code varchar(20));
INSERT INTO ITCMappingList VALUES (1, 'Sedan 4 Door', 'TX', 'SEDAN'), (2, 'Sedan 4 Door', 'CA', 'SEDAN4');
CREATE TABLE FSCMappingList (FSCMappingId integer PRIMARY KEY, FSCDisplay varchar(100), State varchar(2), Code varchar(20));
INSERT INTO FSCMappingList VALUES (1, 'Full Coverage', 'TX', 'FULL'), (2, 'Liability Only', 'TX', 'LIAB');
GO
CREATE PROCEDURE Portal.SelectCoverageCodes AS SELECT * FROM CoverageCodeList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectCoverageLimits AS SELECT * FROM CoverageLimitList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectFeeList AS SELECT * FROM FeeList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectInsuredRelationships AS SELECT * FROM InsuredRelationshipList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectInsuredTypes AS SELECT * FROM InsuredTypeList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectLicenseStatuses AS SELECT * FROM LicenseStatusList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectLicenseTypes AS SELECT * FROM LicenseTypeList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectMaritalStatuses AS SELECT * FROM MaritalStatusList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectModifierTypes AS SELECT * FROM ModifierTypeList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectOccupationalStatuses AS SELECT * FROM OccupationalStatusList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectBodyTypes AS SELECT * FROM BodyTypeList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectPerformanceTypes AS SELECT * FROM PerformanceTypeList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectPrimaryUseTypes AS SELECT * FROM PrimaryUseTypeList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectPaymentPlans AS SELECT * FROM PaymentPlanList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectUnderwritingQuestions AS SELECT * FROM UnderwritingQuestionList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectAdditionalInterestTypes AS SELECT * FROM AdditionalInterestTypeList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectDocumentOptions AS SELECT * FROM DocumentOptionList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectPolicyStatuses AS SELECT * FROM PolicyStatusList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectViolations AS SELECT * FROM ViolationList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectOwnershipTypes AS SELECT * FROM OwnershipTypeList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectRestraintTypes AS SELECT * FROM RestraintTypeList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectViolationRuleProperties AS SELECT * FROM ViolationRulePropertyList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectPolicyImageStatuses AS SELECT * FROM PolicyImageStatusList WHERE ProgramId = @ProgramId;
GO
CREATE PROCEDURE Portal.SelectCarriers AS SELECT * FROM CarrierList;
GO
CREATE PROCEDURE Portal.SelectMVRStatuses AS SELECT * FROM MVRStatusList;
GO
CREATE PROCEDURE Portal.SelectPayeeList AS SELECT * FROM PayeeList;
GO
CREATE PROCEDURE Portal.SelectPrograms AS SELECT * FROM ProgramList;
GO
CREATE PROCEDURE Portal.SelectProgramVersions AS SELECT * FROM ProgramVersionList;
GO
CREATE PROCEDURE Portal.SelectReportStatuses AS SELECT * FROM ReportStatusList;
GO
CREATE PROCEDURE Portal.SelectReportSources AS SELECT * FROM ReportSourceList;
GO
CREATE PROCEDURE Portal.SelectReportTypes AS SELECT * FROM ReportTypeList;
GO
CREATE PROCEDURE Portal.SelectQuotingScopes AS SELECT * FROM QuotingScopeList;
GO
CREATE PROCEDURE Portal.SelectISOBodyStyleMappings AS SELECT * FROM ISOBodyStyleMappingList;
GO
CREATE PROCEDURE Portal.SelectRegions AS SELECT * FROM RegionList;
GO
CREATE PROCEDURE Portal.SelectITCMappings AS SELECT * FROM ITCMappingList;
GO
CREATE PROCEDURE Portal.SelectFSCMappings AS SELECT * FROM FSCMappingList;
GO
