-- SQL Server stand-in, Portal database: Quotes and their parts (drivers, vehicles, claims: quote-drivers.sql)
CREATE TABLE Quote (QuoteId integer PRIMARY KEY AUTOINCREMENT, QuoteTypeId int, BinderNumber varchar(50), QuoteStatusId int, EffectiveDate datetimeoffset, WorkflowId int, ProgramId int, ProgramVersionId int, Term int, InputBy varchar(100), DocumentOptionId int, GaragingAddress int, MailingAddress int, IsMotorClub bit, RemoteAddress varchar(50), PaymentLogId int, AgencyId int, RequestId varchar(100), OptIn bit, DateSubmitted datetimeoffset, AgentId int, ProducerCode varchar(50), PolicyNumber varchar(50), PolicyId int, PolicyStatusId int, RenewalNumber int, TransactionEffectiveDate datetimeoffset, TransactionReason varchar(200), IsRated bit, AgencyCode varchar(50), AgencyOfficeCode varchar(50), DiamondPolicyImageNumber int, DiamondVersionId int, PermissiveUse bit, DiamondImageStatus int, DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE PaymentPlan (PaymentPlanId integer PRIMARY KEY AUTOINCREMENT, QuoteId int, PaymentPlanListId int, DownPaymentAmount decimal(18,2), MonthlyPayment decimal(18,2), NumberOfPayments int, TotalPremium decimal(18,2), TotalFees decimal(18,2), IsDeleted bit, IsEft bit, DownPaymentId int, PlanDescription varchar(200), DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE Installment (InstallmentId integer PRIMARY KEY AUTOINCREMENT, PaymentPlanId int, Number int, DueDate date, ChargedPremium decimal(18,2), Paid decimal(18,2), IsDeleted bit, DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE Fee (FeeId integer PRIMARY KEY AUTOINCREMENT, InstallmentId int, IsDeleted bit, Description varchar(200), Value decimal(18,2), DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE BankAccount (BankAccountId integer PRIMARY KEY AUTOINCREMENT, QuoteId int, NameOnAccount varchar(100), AccountNumber varchar(50), RoutingNumber varchar(50), Token varchar(200), CCLastFourDigits varchar(4), CCExpirationDate varchar(10), CardType varchar(20), DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE PolicyDocument (DocumentId integer PRIMARY KEY AUTOINCREMENT, QuoteId int, Name varchar(200), PrintStatus varchar(50), Language varchar(20), IsViewed bit, IsElectronicDocumentDisplay bit, BusinessPurpose varchar(200), IsDeleted bit, CreatedDate datetime, DiamondPolicyId int, DiamondPolicyImageNumber int, DiamondFormNumber varchar(50));
CREATE TABLE PolicyAttachment (AttachmentId integer PRIMARY KEY AUTOINCREMENT, QuoteId int, FileName varchar(200), FileSize bigint, Url varchar(500), IsDeleted bit, DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE Insured (InsuredId integer PRIMARY KEY AUTOINCREMENT, QuoteId int, FirstName varchar(50), MiddleName varchar(50), LastName varchar(50), Suffix varchar(10), CellPhone varchar(20), HomePhone varchar(20), WorkPhone varchar(20), WorkExtension varchar(10), Email varchar(100), CustomerId int, MailingAddress int, InsuredTypeId int, IsDeleted bit, Uuid varchar(50), TaxId varchar(200), DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE Location (LocationId integer PRIMARY KEY AUTOINCREMENT, LocationNumber int, QuoteId int, Address1 varchar(100), Address2 varchar(100), City varchar(50), County varchar(50), State varchar(2), PostalCode varchar(10), IsDeleted bit, VerifiedHash varchar(200), Longitude float, Latitude float, GeoCodeHash varchar(200), Uuid varchar(50), VerificationOverride bit, ZipFour varchar(4), DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE Coverage (CoverageId integer PRIMARY KEY AUTOINCREMENT, QuoteId int, VehicleId int, CoverageCodeId int, CoverageScopeId int, CoverageLimitId int, CoverageReference int, CoverageOptions varchar(500), Premium decimal(18,2), Calculation varchar(2000), IsDeleted bit, PremiumChange decimal(18,2), InitialPremium decimal(18,2), DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE Modifier (ModifierId integer PRIMARY KEY AUTOINCREMENT, QuoteId int, ModifierTypeId int, ModifierScopeId int, ModifierReference int, IsDeleted bit, DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE UnderwritingFlag (UnderwritingFlagId integer PRIMARY KEY AUTOINCREMENT, FlagScopeId int, FlagListId int, FlagReference int, QuoteId int, IsDeleted bit, IsCleared bit, ClearedBy varchar(100), DateCleared datetime, HardStop bit, IsPrivate bit, FlagDescription varchar(500), DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE UnderwritingQuestion (UnderwritingQuestionId integer PRIMARY KEY AUTOINCREMENT, QuoteId int, QuestionListId int, Answer bit, Comments varchar(1000), IsDeleted bit, IsProducer bit, DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE ThirdPartyReport (ThirdPartyReportId integer PRIMARY KEY AUTOINCREMENT, QuoteId int, DateOrdered datetime, HistoryId int, SourceId int, ReportStatusId int, IsDeleted bit, ReportTypeId int);
CREATE TABLE PriorInsurance (PriorInsuranceId integer PRIMARY KEY AUTOINCREMENT, QuoteId int, IsDeleted bit, CarrierName varchar(100), LapseDays int, ExpirationDate date, BiLimit varchar(20), PdLimit varchar(20), DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE PolicyMetaData (PolicyMetaDataId integer PRIMARY KEY AUTOINCREMENT, PolicyId int, IsDeleted bit, DataName varchar(100), DataValue varchar(2000), DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
CREATE TABLE Validation (ValidationId integer PRIMARY KEY AUTOINCREMENT, QuoteId int, Scope int, SubjectId int, IsApproved bit, DateApproved datetime, ApprovedBy int, RuleName varchar(100), ErrorMessage varchar(1000), IsDeleted bit, Field varchar(100), DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now')), LastModified datetime);
GO
CREATE PROCEDURE Portal.InsertQuote AS
INSERT INTO Quote (QuoteTypeId, BinderNumber, QuoteStatusId, EffectiveDate, WorkflowId, ProgramId, ProgramVersionId, Term, InputBy, DocumentOptionId, GaragingAddress, MailingAddress, IsMotorClub, RemoteAddress, PaymentLogId, AgencyId, RequestId, OptIn, DateSubmitted, AgentId, ProducerCode, PolicyNumber, PolicyId, PolicyStatusId, RenewalNumber, TransactionEffectiveDate, TransactionReason, IsRated, AgencyCode, AgencyOfficeCode, DiamondPolicyImageNumber, DiamondVersionId, PermissiveUse, DiamondImageStatus)
VALUES (@QuoteTypeId, @BinderNumber, @QuoteStatusId, @EffectiveDate, @WorkflowId, @ProgramId, @ProgramVersionId, @Term, @InputBy, @DocumentOptionId, @GaragingAddress, @MailingAddress, @IsMotorClub, @RemoteAddress, @PaymentLogId, @AgencyId, @RequestId, @OptIn, @DateSubmitted, @AgentId, @ProducerCode, @PolicyNumber, @PolicyId, @PolicyStatusId, @RenewalNumber, @TransactionEffectiveDate, @TransactionReason, @IsRated, @AgencyCode, @AgencyOfficeCode, @DiamondPolicyImageNumber, @DiamondVersionId, @PermissiveUse, @DiamondImageStatus);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateQuote AS
UPDATE Quote SET (QuoteTypeId, BinderNumber, QuoteStatusId, EffectiveDate, WorkflowId, ProgramId, ProgramVersionId, Term, InputBy, DocumentOptionId, GaragingAddress, MailingAddress, IsMotorClub, RemoteAddress, PaymentLogId, AgencyId, RequestId, OptIn, DateSubmitted, AgentId, ProducerCode, PolicyNumber, PolicyId, PolicyStatusId, RenewalNumber, TransactionEffectiveDate, TransactionReason, IsRated, AgencyCode, AgencyOfficeCode, DiamondPolicyImageNumber, DiamondVersionId, PermissiveUse, DiamondImageStatus, LastModified)
= (@QuoteTypeId, @BinderNumber, @QuoteStatusId, @EffectiveDate, @WorkflowId, @ProgramId, @ProgramVersionId, @Term, @InputBy, @DocumentOptionId, @GaragingAddress, @MailingAddress, @IsMotorClub, @RemoteAddress, @PaymentLogId, @AgencyId, @RequestId, @OptIn, @DateSubmitted, @AgentId, @ProducerCode, @PolicyNumber, @PolicyId, @PolicyStatusId, @RenewalNumber, @TransactionEffectiveDate, @TransactionReason, @IsRated, @AgencyCode, @AgencyOfficeCode, @DiamondPolicyImageNumber, @DiamondVersionId, @PermissiveUse, @DiamondImageStatus, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE QuoteId = @QuoteId;
GO
CREATE PROCEDURE Portal.SelectQuoteById AS
SELECT * FROM Quote WHERE QuoteId = @QuoteId;
GO
CREATE PROCEDURE Portal.SelectQuoteByRequestId AS
SELECT * FROM Quote WHERE RequestId = @RequestId;
GO
CREATE PROCEDURE Portal.SearchQuotes AS
SELECT q.* FROM Quote q
WHERE (@QuoteId IS NULL OR q.QuoteId = @QuoteId) AND (@QuoteStarted IS NULL OR q.DateAdded >= @QuoteStarted)
AND (@ProducerCode IS NULL OR q.ProducerCode = @ProducerCode) AND (@QuoteTypeId IS NULL OR q.QuoteTypeId = @QuoteTypeId)
AND (@FromDate IS NULL OR q.DateAdded >= datetime('now', -@FromDate || ' days'))
AND (@FirstName IS NULL AND @LastName IS NULL OR EXISTS (SELECT 1 FROM Insured i WHERE i.QuoteId = q.QuoteId AND NOT i.IsDeleted
  AND (@FirstName IS NULL OR i.FirstName LIKE @FirstName) AND (@LastName IS NULL OR i.LastName LIKE @LastName)));
GO
CREATE PROCEDURE Portal.InsertPaymentPlan AS
INSERT INTO PaymentPlan (QuoteId, PaymentPlanListId, DownPaymentAmount, MonthlyPayment, NumberOfPayments, TotalPremium, TotalFees, IsDeleted, IsEft, DownPaymentId, PlanDescription)
VALUES (@QuoteId, @PaymentPlanListId, @DownPaymentAmount, @MonthlyPayment, @NumberOfPayments, @TotalPremium, @TotalFees, @IsDeleted, @IsEft, @DownPaymentId, @PlanDescription);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdatePaymentPlan AS
UPDATE PaymentPlan SET (QuoteId, PaymentPlanListId, DownPaymentAmount, MonthlyPayment, NumberOfPayments, TotalPremium, TotalFees, IsDeleted, IsEft, DownPaymentId, PlanDescription, LastModified)
= (@QuoteId, @PaymentPlanListId, @DownPaymentAmount, @MonthlyPayment, @NumberOfPayments, @TotalPremium, @TotalFees, @IsDeleted, @IsEft, @DownPaymentId, @PlanDescription, strftime('%Y-%m-%d %H:%M:%f','now'))
WHERE PaymentPlanId = @PaymentPlanId;
GO
CREATE PROCEDURE Portal.SelectPaymentPlanByQuoteId AS
SELECT * FROM PaymentPlan WHERE QuoteId = @QuoteId AND NOT IsDeleted;
GO
CREATE PROCEDURE Portal.InsertInstallment AS
INSERT INTO Installment (PaymentPlanId, Number, DueDate, ChargedPremium, Paid, IsDeleted) VALUES (@PaymentPlanId, @Number, @DueDate, @ChargedPremium, @Paid, @IsDeleted);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateInstallment AS
UPDATE Installment SET (PaymentPlanId, Number, DueDate, ChargedPremium, Paid, IsDeleted, LastModified)
= (@PaymentPlanId, @Number, @DueDate, @ChargedPremium, @Paid, @IsDeleted, strftime('%Y-%m-%d %H:%M:%f','now')) WHERE InstallmentId = @InstallmentId;
GO
CREATE PROCEDURE Portal.SelectInstallmentsByPaymentPlanId AS
SELECT * FROM Installment WHERE PaymentPlanId = @PaymentPlanId AND (@ShowDeleted OR NOT IsDeleted) ORDER BY Number;
GO
CREATE PROCEDURE Portal.InsertFee AS
INSERT INTO Fee (InstallmentId, IsDeleted, Description, Value) VALUES (@InstallmentId, @IsDeleted, @Description, @Value);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateFee AS
UPDATE Fee SET (InstallmentId, IsDeleted, Description, Value, LastModified) = (@InstallmentId, @IsDeleted, @Description, @Value, strftime('%Y-%m-%d %H:%M:%f','now')) WHERE FeeId = @FeeId;
GO
CREATE PROCEDURE Portal.SelectFeesByPaymentPlanId AS
SELECT f.* FROM Fee f JOIN Installment i ON i.InstallmentId = f.InstallmentId WHERE i.PaymentPlanId = @PaymentPlanId AND (@ShowDeleted OR NOT f.IsDeleted);
GO
CREATE PROCEDURE Portal.InsertEFTAccount AS
INSERT INTO BankAccount (QuoteId, NameOnAccount, AccountNumber, RoutingNumber, Token, CCLastFourDigits, CCExpirationDate, CardType)
VALUES (@QuoteId, @Name_On_Account, @AccountNumber, @RoutingNumber, @Token, @CCLastFourDigits, @CCExpirationDate, @CardType);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateEFTAccount AS
UPDATE BankAccount SET (QuoteId, NameOnAccount, AccountNumber, RoutingNumber, Token, CCLastFourDigits, CCExpirationDate, CardType, LastModified)
= (@QuoteId, @Name_On_Account, @AccountNumber, @RoutingNumber, @Token, @CCLastFourDigits, @CCExpirationDate, @CardType, strftime('%Y-%m-%d %H:%M:%f','now')) WHERE BankAccountId = @BankAccountId;
GO
CREATE PROCEDURE Portal.SelectEFTAccountByQuoteId AS
SELECT * FROM BankAccount WHERE QuoteId = @QuoteId;
GO
CREATE PROCEDURE Portal.InsertPolicyDocuments AS
INSERT INTO PolicyDocument (QuoteId, Name, PrintStatus, Language, IsViewed, IsElectronicDocumentDisplay, BusinessPurpose, IsDeleted, CreatedDate, DiamondPolicyId, DiamondPolicyImageNumber, DiamondFormNumber)
VALUES (@QuoteId, @Name, @PrintStatus, @Language, @IsViewed, @IsElectronicDocumentDisplay, @BusinessPurpose, @IsDeleted, @CreatedDate, @DiamondPolicyId, @DiamondPolicyImageNumber, @DiamondFormNumber);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdatePolicyDocuments AS
UPDATE PolicyDocument SET (QuoteId, Name, PrintStatus, Language, IsViewed, IsElectronicDocumentDisplay, BusinessPurpose, IsDeleted, CreatedDate, DiamondPolicyId, DiamondPolicyImageNumber, DiamondFormNumber)
= (@QuoteId, @Name, @PrintStatus, @Language, @IsViewed, @IsElectronicDocumentDisplay, @BusinessPurpose, @IsDeleted, @CreatedDate, @DiamondPolicyId, @DiamondPolicyImageNumber, @DiamondFormNumber) WHERE DocumentId = @DocumentId;
GO
CREATE PROCEDURE Portal.SelectPolicyDocumentsByPolicyId AS
SELECT * FROM PolicyDocument WHERE QuoteId = @QuoteId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertPolicyAttachments AS
INSERT INTO PolicyAttachment (QuoteId, FileName, FileSize, Url, IsDeleted) VALUES (@QuoteId, @FileName, @FileSize, @Url, @IsDeleted);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdatePolicyAttachments AS
UPDATE PolicyAttachment SET (QuoteId, FileName, FileSize, Url, IsDeleted, LastModified) = (@QuoteId, @FileName, @FileSize, @Url, @IsDeleted, strftime('%Y-%m-%d %H:%M:%f','now')) WHERE AttachmentId = @AttachmentId;
GO
CREATE PROCEDURE Portal.SelectPolicyAttachmentsByQuoteId AS
SELECT * FROM PolicyAttachment WHERE QuoteId = @QuoteId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertInsured AS
INSERT INTO Insured (QuoteId, FirstName, MiddleName, LastName, Suffix, CellPhone, HomePhone, WorkPhone, WorkExtension, Email, CustomerId, MailingAddress, InsuredTypeId, IsDeleted, Uuid, TaxId)
VALUES (@QuoteId, @FirstName, @MiddleName, @LastName, @Suffix, @CellPhone, @HomePhone, @WorkPhone, @WorkExtension, @Email, @CustomerId, @MailingAddress, @InsuredTypeId, @IsDeleted, @Uuid, @TaxId);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateInsured AS
UPDATE Insured SET (QuoteId, FirstName, MiddleName, LastName, Suffix, CellPhone, HomePhone, WorkPhone, WorkExtension, Email, CustomerId, MailingAddress, InsuredTypeId, IsDeleted, Uuid, TaxId, LastModified)
= (@QuoteId, @FirstName, @MiddleName, @LastName, @Suffix, @CellPhone, @HomePhone, @WorkPhone, @WorkExtension, @Email, @CustomerId, @MailingAddress, @InsuredTypeId, @IsDeleted, @Uuid, @TaxId, strftime('%Y-%m-%d %H:%M:%f','now')) WHERE InsuredId = @InsuredId;
GO
CREATE PROCEDURE Portal.SelectInsuredsByQuoteId AS
SELECT * FROM Insured WHERE QuoteId = @QuoteId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertLocation AS
INSERT INTO Location (LocationNumber, QuoteId, Address1, Address2, City, County, State, PostalCode, IsDeleted, VerifiedHash, Longitude, Latitude, GeoCodeHash, Uuid, VerificationOverride, ZipFour)
VALUES (@LocationNumber, @QuoteId, @Address1, @Address2, @City, @County, @State, @PostalCode, @IsDeleted, @VerifiedHash, @Longitude, @Latitude, @GeoCodeHash, @Uuid, @VerificationOverride, @ZipFour);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateLocation AS
UPDATE Location SET (LocationNumber, QuoteId, Address1, Address2, City, County, State, PostalCode, IsDeleted, VerifiedHash, Longitude, Latitude, GeoCodeHash, Uuid, VerificationOverride, ZipFour, LastModified)
= (@LocationNumber, @QuoteId, @Address1, @Address2, @City, @County, @State, @PostalCode, @IsDeleted, @VerifiedHash, @Longitude, @Latitude, @GeoCodeHash, @Uuid, @VerificationOverride, @ZipFour, strftime('%Y-%m-%d %H:%M:%f','now')) WHERE LocationId = @LocationId;
GO
CREATE PROCEDURE Portal.SelectLocationsByQuoteId AS
SELECT * FROM Location WHERE QuoteId = @QuoteId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertCoverage AS
INSERT INTO Coverage (QuoteId, CoverageCodeId, CoverageScopeId, CoverageLimitId, CoverageReference, CoverageOptions, Premium, Calculation, IsDeleted, PremiumChange, InitialPremium)
VALUES (@QuoteId, @CoverageCodeId, @CoverageScopeId, @CoverageLimitId, @CoverageReference, @CoverageOptions, @Premium, @Calculation, @IsDeleted, @PremiumChange, @InitialPremium);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateCoverage AS
UPDATE Coverage SET (QuoteId, CoverageCodeId, CoverageScopeId, CoverageLimitId, CoverageReference, CoverageOptions, Premium, Calculation, IsDeleted, PremiumChange, InitialPremium, LastModified)
= (@QuoteId, @CoverageCodeId, @CoverageScopeId, @CoverageLimitId, @CoverageReference, @CoverageOptions, @Premium, @Calculation, @IsDeleted, @PremiumChange, @InitialPremium, strftime('%Y-%m-%d %H:%M:%f','now')) WHERE CoverageId = @CoverageId;
GO
CREATE PROCEDURE Portal.SelectCoveragesByQuoteId AS
SELECT * FROM Coverage WHERE QuoteId = @QuoteId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertModifier AS
INSERT INTO Modifier (QuoteId, ModifierTypeId, ModifierScopeId, ModifierReference, IsDeleted) VALUES (@QuoteId, @ModifierTypeId, @ModifierScopeId, @ModifierReference, @IsDeleted);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateModifier AS
UPDATE Modifier SET (QuoteId, ModifierTypeId, ModifierScopeId, ModifierReference, IsDeleted, LastModified)
= (@QuoteId, @ModifierTypeId, @ModifierScopeId, @ModifierReference, @IsDeleted, strftime('%Y-%m-%d %H:%M:%f','now')) WHERE ModifierId = @ModifierId;
GO
CREATE PROCEDURE Portal.SelectModifiersByQuoteId AS
SELECT * FROM Modifier WHERE QuoteId = @QuoteId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertUnderwritingFlag AS
INSERT INTO UnderwritingFlag (FlagScopeId, FlagListId, FlagReference, QuoteId, IsDeleted, IsCleared, ClearedBy, DateCleared, HardStop, IsPrivate, FlagDescription)
VALUES (@FlagScopeId, @FlagListId, @FlagReference, @QuoteId, @IsDeleted, @IsCleared, @ClearedBy, @DateCleared, @HardStop, @IsPrivate, @FlagDescription);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateUnderwritingFlag AS
UPDATE UnderwritingFlag SET (FlagScopeId, FlagListId, FlagReference, QuoteId, IsDeleted, IsCleared, ClearedBy, DateCleared, HardStop, IsPrivate, FlagDescription, LastModified)
= (@FlagScopeId, @FlagListId, @FlagReference, @QuoteId, @IsDeleted, @IsCleared, @ClearedBy, @DateCleared, @HardStop, @IsPrivate, @FlagDescription, strftime('%Y-%m-%d %H:%M:%f','now')) WHERE UnderwritingFlagId = @UnderwritingFlagId;
GO
CREATE PROCEDURE Portal.SelectUnderwritingFlagsByQuoteId AS
SELECT * FROM UnderwritingFlag WHERE QuoteId = @QuoteId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertUnderwritingQuestion AS
INSERT INTO UnderwritingQuestion (QuoteId, QuestionListId, Answer, Comments, IsDeleted, IsProducer) VALUES (@QuoteId, @QuestionListId, @Answer, @Comments, @IsDeleted, @IsProducer);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateUnderwritingQuestion AS
UPDATE UnderwritingQuestion SET (QuoteId, QuestionListId, Answer, Comments, IsDeleted, IsProducer, LastModified)
= (@QuoteId, @QuestionListId, @Answer, @Comments, @IsDeleted, @IsProducer, strftime('%Y-%m-%d %H:%M:%f','now')) WHERE UnderwritingQuestionId = @UnderwritingQuestionId;
GO
CREATE PROCEDURE Portal.SelectUnderwritingQuestionsByQuoteId AS
SELECT * FROM UnderwritingQuestion WHERE QuoteId = @QuoteId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertThirdPartyReport AS
INSERT INTO ThirdPartyReport (QuoteId, DateOrdered, HistoryId, SourceId, ReportStatusId, IsDeleted, ReportTypeId) VALUES (@QuoteId, @DateOrdered, @HistoryId, @SourceId, @ReportStatusId, @IsDeleted, @ReportTypeId);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateThirdPartyReport AS
UPDATE ThirdPartyReport SET (QuoteId, DateOrdered, HistoryId, SourceId, ReportStatusId, IsDeleted, ReportTypeId)
= (@QuoteId, @DateOrdered, @HistoryId, @SourceId, @ReportStatusId, @IsDeleted, @ReportTypeId) WHERE ThirdPartyReportId = @ThirdPartyReportId;
GO
CREATE PROCEDURE Portal.SelectThirdPartyReportsByQuoteId AS
SELECT * FROM ThirdPartyReport WHERE QuoteId = @QuoteId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertPriorInsurance AS
INSERT INTO PriorInsurance (QuoteId, IsDeleted, CarrierName, LapseDays, ExpirationDate, BiLimit, PdLimit) VALUES (@QuoteId, @IsDeleted, @CarrierName, @LapseDays, @ExpirationDate, @BiLimit, @PdLimit);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdatePriorInsurance AS
UPDATE PriorInsurance SET (QuoteId, IsDeleted, CarrierName, LapseDays, ExpirationDate, BiLimit, PdLimit, LastModified)
= (@QuoteId, @IsDeleted, @CarrierName, @LapseDays, @ExpirationDate, @BiLimit, @PdLimit, strftime('%Y-%m-%d %H:%M:%f','now')) WHERE PriorInsuranceId = @PriorInsuranceId;
GO
CREATE PROCEDURE Portal.SelectPriorInsuranceByQuoteId AS
SELECT * FROM PriorInsurance WHERE QuoteId = @QuoteId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.InsertPolicyMetaData AS
INSERT INTO PolicyMetaData (PolicyId, IsDeleted, DataName, DataValue) VALUES (@QuoteId, @IsDeleted, @DataName, @DataValue);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdatePolicyMetaData AS
UPDATE PolicyMetaData SET (PolicyId, IsDeleted, DataName, DataValue, LastModified) = (@PolicyId, @IsDeleted, @DataName, @DataValue, strftime('%Y-%m-%d %H:%M:%f','now')) WHERE PolicyMetaDataId = @PolicyMetaDataId;
GO
CREATE PROCEDURE Portal.SelectPolicyMetaDataByQuoteId AS
SELECT * FROM PolicyMetaData WHERE PolicyId = @QuoteId AND (@ShowDeleted OR NOT IsDeleted);
GO
CREATE PROCEDURE Portal.CreateValidation AS
INSERT INTO Validation (QuoteId, Scope, SubjectId, IsApproved, DateApproved, ApprovedBy, RuleName, ErrorMessage, IsDeleted, Field)
VALUES (@QuoteId, @Scope, @SubjectId, @IsApproved, @DateApproved, @ApprovedBy, @RuleName, @ErrorMessage, @IsDeleted, @Field);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.UpdateValidation AS
UPDATE Validation SET (QuoteId, Scope, SubjectId, IsApproved, DateApproved, ApprovedBy, RuleName, ErrorMessage, IsDeleted, Field, LastModified)
= (@QuoteId, @Scope, @SubjectId, @IsApproved, @DateApproved, @ApprovedBy, @RuleName, @ErrorMessage, @IsDeleted, @Field, strftime('%Y-%m-%d %H:%M:%f','now')) WHERE ValidationId = @ValidationId;
GO
CREATE PROCEDURE Portal.SelectValidationsByQuoteId AS
SELECT * FROM Validation WHERE QuoteId = @QuoteId AND NOT IsDeleted;
GO
