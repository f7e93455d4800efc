-- SQL Server stand-in, Portal database: Agencies, offices and producers
CREATE TABLE Agency (
    AgencyId integer PRIMARY KEY AUTOINCREMENT,
    DisplayName varchar(200), Uuid varchar(50), AgencyCode varchar(50), RegionId int, AgencyStatusId int, BusinessTypeId int,
    LicenseNumber varchar(50), TaxId varchar(200), EandOExpirationDate datetime, TrustAccountNumber varchar(200),
    TrustRoutingNumber varchar(50), CommissionAccountNumber varchar(200), CommissionRoutingNumber varchar(50),
    DateAppointed datetimeoffset, IsDeleted bit, IsEnabled bit, DbaName varchar(200), PrimaryContactName varchar(200),
    Email varchar(200), AuthorityProfileId int,
    DateAdded datetimeoffset NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetimeoffset
);
CREATE TABLE AgencyOffice (
    OfficeId integer PRIMARY KEY AUTOINCREMENT,
    AgencyId int, OfficeName varchar(200), OfficeCode varchar(50), PrimaryContact varchar(200), PrimaryContactEmail varchar(200),
    OfficeAddress1 varchar(200), OfficeAddress2 varchar(200), OfficeCity varchar(100), OfficeState varchar(2), OfficeZipCode varchar(10),
    OfficePhone varchar(20), OfficeFax varchar(20), MailingAddress1 varchar(200), MailingAddress2 varchar(200), MailingCity varchar(100),
    MailingState varchar(2), MailingZipCode varchar(10), IsDeleted bit, IsEnabled bit, LocationNumber int, StatusId int, RegionId int,
    OfficeCounty varchar(100), MailingZipFour varchar(4), MailingCounty varchar(100), MailingLatitude float, MailingLongitude float,
    MailingPhoneNumber varchar(20), MailingFaxNumber varchar(20), OfficeLatitude float, OfficeLongitude float, OfficeZipFour varchar(4),
    Uuid varchar(50), InheritAgencyCode bit, IsDefault bit, AuthorityProfileId int,
    DateAdded datetimeoffset NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetimeoffset
);
CREATE TABLE Producer (
    ProducerId integer PRIMARY KEY AUTOINCREMENT,
    AgencyId int, OfficeId int, AuthorityProfileId int, ProducerCode varchar(50), CellPhone varchar(20), OfficePhone varchar(20),
    Email varchar(200), IsEnabled bit, IsDeleted bit, Login varchar(100), Password varchar(200), StatusId int, FirstName varchar(100),
    LastName varchar(100), Uuid varchar(50), DisplayName varchar(200), InheritAgencyCode bit, IsDefault bit,
    DateAdded datetimeoffset NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetimeoffset
);
GO
CREATE PROCEDURE Portal.InsertAgency AS
INSERT INTO Agency (DisplayName, Uuid, AgencyCode, RegionId, AgencyStatusId, BusinessTypeId, LicenseNumber, TaxId, EandOExpirationDate,
    TrustAccountNumber, TrustRoutingNumber, CommissionAccountNumber, CommissionRoutingNumber, DateAppointed, IsDeleted, IsEnabled, DbaName,
    PrimaryContactName, Email, AuthorityProfileId)
VALUES (@DisplayName, @Uuid, @AgencyCode, @RegionId, @AgencyStatusId, @BusinessTypeId, @LicenseNumber, @TaxId, @EandOExpirationDate,
    @TrustAccountNumber, @TrustRoutingNumber, @CommissionAccountNumber, @CommissionRoutingNumber, @DateAppointed, @IsDeleted, @IsEnabled, @DbaName,
    @PrimaryContactName, @Email, @AuthorityProfileId);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateAgency AS
UPDATE Agency SET DisplayName = @DisplayName, Uuid = @Uuid, AgencyCode = @AgencyCode, RegionId = @RegionId, AgencyStatusId = @AgencyStatusId,
    BusinessTypeId = @BusinessTypeId, LicenseNumber = @LicenseNumber, TaxId = @TaxId, EandOExpirationDate = @EandOExpirationDate,
    TrustAccountNumber = @TrustAccountNumber, TrustRoutingNumber = @TrustRoutingNumber, CommissionAccountNumber = @CommissionAccountNumber,
    CommissionRoutingNumber = @CommissionRoutingNumber, DateAppointed = @DateAppointed, IsDeleted = @IsDeleted, IsEnabled = @IsEnabled,
    DbaName = @DbaName, PrimaryContactName = @PrimaryContactName, Email = @Email, AuthorityProfileId = @AuthorityProfileId,
    LastModified = strftime('%Y-%m-%d %H:%M:%f','now')
WHERE AgencyId = @AgencyId;
GO
CREATE PROCEDURE Portal.SelectAgencybyAgencyId AS
SELECT * FROM Agency WHERE AgencyId = @AgencyId OR AgencyCode = @AgencyCode;
GO
CREATE PROCEDURE Portal.InsertAgencyOffice AS
INSERT INTO AgencyOffice (AgencyId, OfficeName, OfficeCode, PrimaryContact, PrimaryContactEmail, OfficeAddress1, OfficeAddress2, OfficeCity,
    OfficeState, OfficeZipCode, OfficePhone, OfficeFax, MailingAddress1, MailingAddress2, MailingCity, MailingState, MailingZipCode, IsDeleted,
    IsEnabled, LocationNumber, StatusId, RegionId, OfficeCounty, MailingZipFour, MailingCounty, MailingLatitude, MailingLongitude,
    MailingPhoneNumber, MailingFaxNumber, OfficeLatitude, OfficeLongitude, OfficeZipFour, Uuid, InheritAgencyCode, IsDefault, AuthorityProfileId)
VALUES (@AgencyId, @OfficeName, @OfficeCode, @PrimaryContact, @PrimaryContactEmail, @OfficeAddress1, @OfficeAddress2, @OfficeCity,
    @OfficeState, @OfficeZipCode, @OfficePhone, @OfficeFax, @MailingAddress1, @MailingAddress2, @MailingCity, @MailingState, @MailingZipCode, @IsDeleted,
    @IsEnabled, @LocationNumber, @StatusId, @RegionId, @OfficeCounty, @MailingZipFour, @MailingCounty, @MailingLatitude, @MailingLongitude,
    @MailingPhoneNumber, @MailingFaxNumber, @OfficeLatitude, @OfficeLongitude, @OfficeZipFour, @Uuid, @InheritAgencyCode, @IsDefault, @AuthorityProfileId);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateAgencyOffice AS
UPDATE AgencyOffice SET AgencyId = @AgencyId, OfficeName = @OfficeName, OfficeCode = @OfficeCode, PrimaryContact = @PrimaryContact,
    PrimaryContactEmail = @PrimaryContactEmail, OfficeAddress1 = @OfficeAddress1, OfficeAddress2 = @OfficeAddress2, OfficeCity = @OfficeCity,
    OfficeState = @OfficeState, OfficeZipCode = @OfficeZipCode, OfficePhone = @OfficePhone, OfficeFax = @OfficeFax, MailingAddress1 = @MailingAddress1,
    MailingAddress2 = @MailingAddress2, MailingCity = @MailingCity, MailingState = @MailingState, MailingZipCode = @MailingZipCode,
    IsDeleted = @IsDeleted, IsEnabled = @IsEnabled, LocationNumber = @LocationNumber, StatusId = @StatusId, RegionId = @RegionId,
    OfficeCounty = @OfficeCounty, MailingZipFour = @MailingZipFour, MailingCounty = @MailingCounty, MailingLatitude = @MailingLatitude,
    MailingLongitude = @MailingLongitude, MailingPhoneNumber = @MailingPhoneNumber, MailingFaxNumber = @MailingFaxNumber,
    OfficeLatitude = @OfficeLatitude, OfficeLongitude = @OfficeLongitude, OfficeZipFour = @OfficeZipFour, Uuid = @Uuid,
    InheritAgencyCode = @InheritAgencyCode, IsDefault = @IsDefault, AuthorityProfileId = @AuthorityProfileId,
    LastModified = strftime('%Y-%m-%d %H:%M:%f','now')
WHERE OfficeId = @OfficeId;
GO
CREATE PROCEDURE Portal.SelectAgencyOfficeByOfficeId AS
SELECT * FROM AgencyOffice WHERE (@OfficeId IS NULL OR OfficeId = @OfficeId) AND (@OfficeCode IS NULL OR OfficeCode = @OfficeCode)
    AND (@AgencyId IS NULL OR AgencyId = @AgencyId) ORDER BY OfficeId;
GO
CREATE PROCEDURE Portal.SelectAgencyOfficesByAgencyId AS
SELECT * FROM AgencyOffice WHERE AgencyId = @AgencyId ORDER BY OfficeId;
GO
CREATE PROCEDURE Portal.InsertProducer AS
INSERT INTO Producer (AgencyId, OfficeId, AuthorityProfileId, ProducerCode, CellPhone, OfficePhone, Email, IsEnabled, IsDeleted, Login, Password,
    StatusId, FirstName, LastName, Uuid, DisplayName, InheritAgencyCode, IsDefault)
VALUES (@AgencyId, @OfficeId, @AuthorityProfileId, @ProducerCode, @CellPhone, @OfficePhone, @Email, @IsEnabled, @IsDeleted, @Login, @Password,
    @StatusId, @FirstName, @LastName, @Uuid, @DisplayName, @InheritAgencyCode, @IsDefault);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateProducer AS
UPDATE Producer SET AgencyId = @AgencyId, OfficeId = @OfficeId, AuthorityProfileId = @AuthorityProfileId, ProducerCode = @ProducerCode,
    CellPhone = @CellPhone, OfficePhone = @OfficePhone, Email = @Email, IsEnabled = @IsEnabled, IsDeleted = @IsDeleted, Login = @Login,
    Password = @Password, StatusId = @StatusId, FirstName = @FirstName, LastName = @LastName, Uuid = @Uuid, DisplayName = @DisplayName,
    InheritAgencyCode = @InheritAgencyCode, IsDefault = @IsDefault, LastModified = strftime('%Y-%m-%d %H:%M:%f','now')
WHERE ProducerId = @ProducerId;
GO
CREATE PROCEDURE Portal.SelectProducerByProducerId AS
SELECT * FROM Producer WHERE (@ProducerId IS NULL OR ProducerId = @ProducerId) AND (@ProducerCode IS NULL OR ProducerCode = @ProducerCode)
    AND (@OfficeId IS NULL OR OfficeId = @OfficeId) AND (@AgencyId IS NULL OR AgencyId = @AgencyId) ORDER BY ProducerId;
GO
CREATE PROCEDURE Portal.SelectProducersByAgencyId AS
SELECT * FROM Producer WHERE AgencyId = @agencyId ORDER BY ProducerId;
GO
CREATE PROCEDURE Portal.SelectProducersByOfficeId AS
SELECT * FROM Producer WHERE OfficeId = @OfficeId ORDER BY ProducerId;
GO
CREATE PROCEDURE Portal.SearchProducers AS
SELECT p.* FROM Producer p JOIN AgencyOffice o ON o.OfficeId = p.OfficeId JOIN Agency a ON a.AgencyId = p.AgencyId
WHERE (@ProducerCode IS NULL OR p.ProducerCode = @ProducerCode) AND (@OfficeCode IS NULL OR o.OfficeCode = @OfficeCode)
    AND (@AgencyCode IS NULL OR a.AgencyCode = @AgencyCode) AND (@AgencyName IS NULL OR a.DisplayName LIKE '%' || @AgencyName || '%')
    AND (@RegionCode IS NULL OR a.RegionId IN (SELECT RegionId FROM RegionList WHERE Code = @RegionCode))
    AND (@ProducerName IS NULL OR p.FirstName || ' ' || p.LastName LIKE '%' || @ProducerName || '%')
    AND (coalesce(@StatusId, -1) = -1 OR p.StatusId = @StatusId)
ORDER BY p.ProducerId;
GO
CREATE PROCEDURE Portal.GetNextAvailableCode AS
WITH RECURSIVE n(c) AS (SELECT coalesce(@StartingCode, 1) UNION ALL SELECT c + 1 FROM n WHERE CAST(c AS text) IN (SELECT ProducerCode FROM Producer))
SELECT max(c) FROM n;
GO
CREATE PROCEDURE Portal.GetDefaultProducer AS
SELECT coalesce((SELECT p.ProducerId FROM Producer p JOIN Agency a ON a.AgencyId = p.AgencyId WHERE a.AgencyCode = @Code AND p.IsDefault = 1
    ORDER BY p.ProducerId LIMIT 1), 0);
GO
