/*
 * Declares the data-access contracts for quotes, agencies, e-signatures, settings, lookup lists,
 * quote search and report history. Every result is an int, a string, void or an ADO.NET DataTable,
 * and ObjectExtensions can test those tables for emptiness and turn their rows into dynamic
 * objects. The interfaces sit under CysaRio.Framework, so ServiceLocator.RegisterAssembly maps any
 * exported concrete non-Mock class that implements one of them. GetService then builds a new
 * instance on every call, through a parameterless constructor or else one taking the Db connection
 * string.
 */
using System;
using System.Data;

namespace CysaRio.Framework.Providers
{
    /// <summary>
    /// Child records hang off parent ids rather than objects. Vehicles, drivers, locations,
    /// coverages and claims take a quoteId. Vehicle coverages, symbols, equipment, interests,
    /// damages and metadata take a vehicleId. Licenses, violations, occupations and driver metadata
    /// take a driverId, and claimants and claim payments take a claimId. The interface declares no
    /// delete method: most writes carry an isDeleted flag, and most reads take showDeleted.
    /// </summary>
    public interface IQuoteDataProvider
    {
        /// <summary>
        /// These three calls take and return nothing, so any open transaction must be tracked by
        /// the implementing object rather than passed by the caller. GetService returns a new
        /// instance on each call, so resolve the provider once and make the begin, the writes and
        /// the commit or rollback on that same object.
        /// </summary>
        void BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();
        /// <summary>
        /// Validations are the only records added through a Create rather than an Insert method.
        /// UpdateValidation takes ValidationId first and then these arguments in the same order.
        /// DateApproved is a non-nullable DateTime, so a value is passed even when IsApproved is
        /// false. SelectValidationsByQuoteId takes no showDeleted flag.
        /// </summary>
        int CreateValidation(int QuoteId, int Scope, int SubjectId, bool IsApproved, DateTime DateApproved, int ApprovedBy, string RuleName, string ErrorMessage, bool IsDeleted, string field);
        /// <summary>
        /// Additional drivers have a much shorter record than InsertDriver: names, Action, Match
        /// and a nullable date of birth under a quote. Their violations go through the
        /// AdditionalDriverViolation methods, which take a DriverId.
        /// </summary>
        int InsertAdditionalDriver(int QuoteId, string FirstName, string LastName, string Action, string Match, bool IsDeleted, DateTime? DateOfBirth);
        /// <summary>
        /// Unlike InsertViolation, IncidentDate here is a required DateTime while ConvictionDate
        /// may be null, and there is no uuid, code or points argument.
        /// </summary>
        int InsertAdditionalDriverViolation(int DriverId, int SourceId, DateTime IncidentDate, DateTime? ConvictionDate, bool IsDeleted,int ViolationListId);
        /// <summary>
        /// The vehicleId comes first. The address travels as separate strings with zipFour apart
        /// from postalCode, and the record carries both a Uuid string and an int diamondId.
        /// </summary>
        int InsertAdditionalInterest(int vehicleId, int listId, string address1, string address2, string city, string county, string state, string postalCode, int interestTypeId, bool isDeleted, string Uuid, string name, string zipFour, int diamondId);
        /// <summary>
        /// lossDate is a required DateTime. The vehicle involved is described by make, model and
        /// VIN strings on the claim rather than by a vehicleId. Claimants and payments are added
        /// afterwards through methods that take a claimId.
        /// </summary>
        int InsertClaim(int quoteId, string uuid, string carrierId, string claimAssociation, int claimSequenceNumber, string claimNumber, string CLUEFileNumber, string atFaultIndicator, bool driverChallengeable, bool faultChallengeable, bool chargeable, DateTime lossDate, bool isSubject, bool violationAssigned, int sourceId, string vehicleMake, string vehicleModel, string vehicleVIN, int policyHolderNumber, int operatorNumber, bool isDeleted);
        int InsertClaimPayment(int claimId, decimal amountPaid, string disposition, string claimType, bool isDeleted, string uuid);
        /// <summary>
        /// The claimant's dateOfBirth is a required DateTime. The claimant carries its own license
        /// number and state strings and a driverNumber int instead of a driverId.
        /// </summary>
        int InsertClaimant(int claimId, string uuid, int driverNumber, string driverAction, string title, string firstName, string middleName, string lastName, string suffix, DateTime dateOfBirth, string gender, string licenseNumber, string licenseState, bool isDeleted, string taxId);
        /// <summary>
        /// Quote-level coverages add a coverageScopeId and a coverageReference to the fields of
        /// InsertVehicleCoverage, which ties the coverage to a vehicleId instead. Both take
        /// premium, premiumChange and initialPremium as decimals.
        /// </summary>
        int InsertCoverage(int quoteId, int coverageCodeId, int coverageScopeId, int coverageLimitId, int coverageReference, string coverageOptions, decimal premium, string calculation, bool isDeleted, decimal premiumChange, decimal initialPremium);
        int InsertCustomEquipment(int vehicleId, string itemDescription, decimal itemValue, bool isDeleted, string uuid);
        /// <summary>
        /// The driver write takes thirty positional arguments, many of them adjacent ints and
        /// bools, so two swapped values of the same type still compile. dateOfBirth,
        /// trainingCompletionDate and MatureDriverCourseCertificate are all non-nullable DateTime,
        /// so a value must be passed even for a driver without those courses.
        /// </summary>
        int InsertDriver(int quoteId, int driverNumber, string firstName, string middleName, string lastName, string suffix, DateTime dateOfBirth, string gender, int maritalStatusId, int relationshipId, bool isExcluded, bool isDeleted, string Uuid, int occupationalStatusId, bool SR22Requested, string taxId, int usExperience, int intlExperience, int MVRStatusId, bool isDistantStudent, bool isGoodDriver, bool isGoodStudent, bool isTrainingCredit, DateTime trainingCompletionDate, string EmployerName, string EmployerAddress, string EmployerCity, string EmployerState, string EmployerPostalCode, DateTime MatureDriverCourseCertificate);
        int InsertDriverMetaData(int driverId, bool isDeleted, string dataName, string dataValue);
        int InsertEFTAccount(int quoteId, string nameOnAccount, string accountNumber, string routingNumber, string token, string last4, string expirationdate, string cardtype);
        int InsertExistingDamages(int VehicleId, int DamageEstimate, string DamageDescription, bool IsDeleted);
        int InsertFee(int installmentId, bool isDeleted, string description, decimal value);
        int InsertInstallment(int paymentPlanId, int number, DateTime dueDate, decimal chargedPremium, decimal paid, bool isDeleted);
        int InsertInsured(int quoteId, string firstName, string middleName, string lastName, string suffix, string cellPhone, string homePhone, string workPhone, string workExtension, string email, int customerId, int mailingAddress, int insuredTypeId, bool isDeleted, string uuid, string taxId);
        /// <summary>
        /// Both license dates are nullable, and the month counts are plain ints passed beside them.
        /// SelectLicenseByDriverId has no showDeleted flag even though the row carries isDeleted.
        /// </summary>
        int InsertLicense(int driverId, int licenseTypeId, string licenseNumber, string licenseState, int licenseStatusId, int MVRStatusId, string verifiedHash, DateTime? dateLicensed, DateTime? intDateLicensed, bool isDeleted, int monthsLicensed, int monthsLicensedInternationally);
        /// <summary>
        /// locationNumber comes before quoteId. Coordinates are doubles, and a verificationOverride
        /// flag sits beside the verifiedHash and geoCodeHash strings.
        /// </summary>
        int InsertLocation(int locationNumber, int quoteId, string address1, string address2, string city, string county, string state, string postalCode, bool isDeleted, string verifiedHash, double longitude, double latitude, string geoCodeHash, string uuid, bool verificationOverride, string zipFour);
        int InsertModifier(int quoteId, int modifierTypeId, int modifierScopeId, int modifierReference, bool isDeleted);
        int InsertOccupation(int driverId, int categoryId, int subcategoryId, string employerName, string address1, string address2, string city, string country, string postalCode, string state, bool isDeleted, string zipFour);
        /// <summary>
        /// downPaymentId is a plain int among the decimal amounts, and the plan also carries an
        /// isEft flag and its description text. SelectPaymentPlanByQuoteId reads it back and takes
        /// no showDeleted flag.
        /// </summary>
        int InsertPaymentPlan(int quoteId, int paymentPlanListId, decimal downPaymentAmount, decimal monthlyPayment, int numberOfPayments, decimal totalPremium, decimal totalFees, bool isDeleted, bool isEft, int downPaymentId, string PlanDescription);
        int InsertPolicyAttachments(int QuoteId, string FileName, long FileSize, string Url, bool IsDeleted);
        int InsertPolicyDocuments(int QuoteId, string Name, string PrintStatus, string Language, bool IsViewed, bool IsElectronicDocumentDisplay, string BusinessPurpose, bool isDeleted, DateTime createdDate, int DiamondPolicyId, int DiamondPolicyImageNumber, string DiamondFormNumber);
        int InsertPolicyMetaData(int quoteId, bool isDeleted, string dataName, string dataValue);
        int InsertPriorInsurance(int quoteId, bool isDeleted, string carrierName, int lapseDays, DateTime expirationDate, string biLimit, string pdLimit);
        /// <summary>
        /// The quote header takes thirty-four positional arguments. effectiveDate and
        /// transactionEffectiveDate are required DateTimeOffset values, while dateSubmitted is
        /// nullable. garagingAddress and mailingAddress are ints rather than text. The requestId
        /// string given here is what SelectQuoteByRequestId looks a quote up by.
        /// </summary>
        int InsertQuote(int quoteTypeId, string binderNumber, int quoteStatusId, DateTimeOffset effectiveDate, int workFlowId, int programId, int programVersionId, int term, string inputBy, int documentOptionId, int garagingAddress, int mailingAddress, bool isMotorClub, string remoteAddress, int paymentLogId, int agencyId, string requestId, bool optIn, DateTimeOffset? dateSubmitted, int agentId, string producerCode, string policyNumber, int policyId, int policyStatusId, int renewalNumber, DateTimeOffset transactionEffectiveDate, string transactionReason, bool isRated, string agencyCode, string agencyOfficeCode, int diamondPolicyImageNumber, int diamondVersionId, bool permissiveUse, int DiamondImageStatus);
        int InsertThirdPartyReport(int quoteId, DateTime dateOrdered, int historyId, int sourceId, int reportStatusId, bool isDeleted, int reportTypeId);
        /// <summary>
        /// flagScopeId and flagReference travel with the quoteId. dateCleared is a non-nullable
        /// DateTime, so some value is passed even while isCleared is false.
        /// </summary>
        int InsertUnderwritingFlag(int flagScopeId, int flagListId, int flagReference, int quoteId, bool isDeleted, bool isCleared, string clearedBy, DateTime dateCleared, bool hardStop, bool isPrivate, string flagDescription);
        /// <summary>
        /// answer is a bool?, so a question can hold true, false or null.
        /// </summary>
        int InsertUnderwritingQuestion(int quoteId, int questionListId, bool? answer, string comments, bool isDeleted, bool isProducer);
        /// <summary>
        /// The vehicle write takes forty-nine positional arguments, and its many int ids and counts
        /// and bool flags are told apart only by position. purchaseDate is the only nullable one.
        /// costNewAmount, actualCashValue and statedValue are ints, while physicalDamageSurcharge
        /// is a decimal.
        /// </summary>
        int InsertVehicle(int quoteId, int vehicleNumber, int lookupTypeId, string vin, string vinPattern, int year, string make, string model, int bodyTypeId, int performanceTypeId, int primaryUseTypeId, string licensePlate, int oneWayMiles, int annualMileage, int odometerReading, int daysCommuting, string color, int garagingAddress, int commutingAddress, string verifiedHash, bool isSalvaged, bool isFlooded, bool isDeleted, string uuid, string lossDisposition, int assignedDriver, int cylinders, int antiTheftTypeId, int costNewAmount, int actualCashValue, int statedValue, int restraintTypeId, bool isGrayMarket, bool antiLockBrakes, bool isStolen, bool isSevereIssues, bool isUsedByOthers, bool daytimeRunningLights, int historyScore, int ownershipTypeId, bool isFourWheelDrive, string licensePlateState, string bodyStyle, bool isConvertible, DateTime? purchaseDate, bool highRisk, decimal physicalDamageSurcharge, bool isUnacceptable, bool IsISOOverride);
        int InsertVehicleCoverage(int vehicleId, int coverageCodeId, int coverageLimitId, string coverageOptions, decimal premium, string calculation, bool isDeleted, decimal premiumChange, decimal initialPremium);
        int InsertVehicleMetaData(int vehicleId, bool isDeleted, string dataName, string dataValue);
        int InsertVehicleSymbol(int vehicleId, int vehicleSymbolTypeId, string value, bool isDeleted);
        /// <summary>
        /// Both dates are nullable here. dmvPoints and points are separate ints, percentAtFault is
        /// an int, and violationNumber closes the list.
        /// </summary>
        int InsertViolation(int driverId, int sourceId, DateTime? incidentDate, DateTime? convictionDate, int dmvPoints, int severityId, bool causedBI, bool faultChallenged, bool isDeleted, string uuid, int violationListId, string code, int percentAtFault, int points, bool canChallenge, int violationNumber);
        /// <summary>
        /// Each read returns a DataTable. ObjectExtensions.IsNullOrEmpty treats a null table and a
        /// table with zero rows alike, and AsDynamic turns each row into an object whose DBNull
        /// cells read as null.
        /// </summary>
        DataTable SelectAdditionalDriverViolationsByDriverId(int DriverId);
        DataTable SelectAdditionalDriversByQuoteId(int QuoteId);
        /// <summary>
        /// Where a showDeleted flag is present, it is the last argument. Some reads take no such
        /// flag: additional drivers and their violations, existing damage, the EFT account,
        /// license, payment plan, quote by id or request id, and validations.
        /// </summary>
        DataTable SelectAdditionalInterestsByVehicleId(int vehicleId, bool showDeleted);
        DataTable SelectClaimPaymentsByClaimId(int claimId, bool showDeleted);
        DataTable SelectClaimantsByClaimId(int claimId, bool showDeleted);
        DataTable SelectClaimsByQuoteId(int quoteId, bool showDeleted);
        DataTable SelectCoveragesByQuoteId(int quoteId, bool showDeleted);
        DataTable SelectCoveragesByVehicleId(int vehicleId, bool showDeleted);
        DataTable SelectCustomEquipmentByVehicleId(int vehicleId, bool showDeleted);
        /// <summary>
        /// Documents are written with a QuoteId and a DiamondPolicyId, but this read is keyed by
        /// PolicyId.
        /// </summary>
        DataTable SelectDocumentsByPolicyId(int PolicyId, bool showDeleted);
        DataTable SelectDriverMetaDataByDriverId(int driverId, bool showDeleted);
        DataTable SelectDriversByQuoteId(int quoteId, bool showDeleted);
        DataTable SelectEFTAccountByQuoteId(int quoteId);
        DataTable SelectExistingDamageByVehicleId(int VehicleId);
        /// <summary>
        /// Fees are written per installment through InsertFee, but this read is keyed by the
        /// payment plan id, one level up.
        /// </summary>
        DataTable SelectFeesByPaymentPlanId(int paymentPlanId, bool showDeleted);
        DataTable SelectInstallmentsByPaymentPlanId(int paymentPlanId, bool showDeleted);
        DataTable SelectInsuredsByQuoteId(int quoteId, bool showDeleted);
        DataTable SelectLicenseByDriverId(int driverId);
        DataTable SelectLocationsByQuoteId(int quoteId, bool showDeleted);
        DataTable SelectModifiersByQuoteId(int quoteId, bool showDeleted);
        DataTable SelectOccupationsByDriverId(int driverId, bool showDeleted);
        DataTable SelectPaymentPlanByQuoteId(int quoteId);
        DataTable SelectPolicyAttachmentsByQuoteId(int QuoteId, bool showDeleted);
        DataTable SelectPolicyMetaDataByQuoteId(int quoteId, bool showDeleted);
        DataTable SelectPriorInsuranceByQuoteId(int quoteId, bool showDeleted);
        DataTable SelectQuoteById(int quoteId);
        /// <summary>
        /// A quote can be read either by its int id or by the requestId string passed to
        /// InsertQuote and UpdateQuote.
        /// </summary>
        DataTable SelectQuoteByRequestId(string requestId);
        DataTable SelectThirdPartyReportsByQuoteId(int quoteId, bool showDeleted);
        DataTable SelectUnderwritingFlagsByQuoteId(int quoteId, bool showDeleted);
        DataTable SelectUnderwritingQuestionsByQuoteId(int quoteId, bool showDeleted);
        DataTable SelectValidationsByQuoteId(int QuoteId);
        DataTable SelectVehicleMetaDataByVehicleId(int vehicleId, bool showDeleted);
        DataTable SelectVehicleSymbolsByVehicleId(int vehicleId, bool showDeleted);
        DataTable SelectVehiclesByQuoteId(int quoteId, bool showDeleted);
        DataTable SelectViolationsByDriverId(int driverId, bool showDeleted);
        /// <summary>
        /// Each Update method takes the row's id first and then, apart from UpdateVehicleSymbol,
        /// the same arguments in the same order as its Insert, and returns nothing. With no Delete
        /// declared, a change to isDeleted goes through these calls.
        /// </summary>
        void UpdateAdditionalDriver(int DriverId, int QuoteId, string FirstName, string LastName, string Action, string Match, bool IsDeleted, DateTime? DateOfBirth);
        void UpdateAdditionalDriverViolation(int ViolationId, int DriverId, int SourceId, DateTime IncidentDate, DateTime? ConvictionDate, bool IsDeleted, int ViolationListId);
        void UpdateAdditionalInterest(int additionalInterestId, int vehicleId, int listId, string address1, string address2, string city, string county, string state, string postalCode, int interestTypeId, bool isDeleted, string Uuid, string name, string zipFour, int diamondId);
        void UpdateClaim(int claimId, int quoteId, string uuid, string carrierId, string claimAssociation, int claimSequenceNumber, string claimNumber, string CLUEFileNumber, string atFaultIndicator, bool driverChallengeable, bool faultChallengeable, bool chargeable, DateTime lossDate, bool isSubject, bool violationAssigned, int sourceId, string vehicleMake, string vehicleModel, string vehicleVIN, int policyHolderNumber, int operatorNumber, bool isDeleted);
        void UpdateClaimPayment(int claimPaymentId, int claimId, decimal amountPaid, string disposition, string claimType, bool isDeleted, string uuid);
        void UpdateClaimant(int claimantId, int claimId, string uuid, int driverNumber, string driverAction, string title, string firstName, string middleName, string lastName, string suffix, DateTime dateOfBirth, string gender, string licenseNumber, string licenseState, bool isDeleted, string taxId);
        void UpdateCoverage(int coverageId, int quoteId, int coverageCodeId, int coverageScopeId, int coverageLimitId, int coverageReference, string coverageOptions, decimal premium, string calculation, bool isDeleted, decimal premiumChange, decimal initialPremium);
        void UpdateCustomEquipment(int customEquipmentId, int vehicleId, string itemDescription, decimal itemValue, bool isDeleted, string Uuid);
        void UpdateDriver(int driverId, int quoteId, int driverNumber, string firstName, string middleName, string lastName, string suffix, DateTime dateOfBirth, string gender, int maritalStatusId, int relationshipId, bool isExcluded, bool isDeleted, string Uuid, int occupationalStatusId, bool SR22Requested, string taxId, int usExperience, int intlExperience, int MVRStatusId, bool isDistantStudent, bool isGoodDriver, bool isGoodStudent, bool isTrainingCredit, DateTime trainingCompletionDate, string EmployerName, string EmployerAddress, string EmployerCity, string EmployerState, string EmployerPostalCode, DateTime MatureDriverCourseCertificate);
        void UpdateDriverMetaData(int metaDataId, int driverId, bool isDeleted, string dataName, string dataValue);
        /// <summary>
        /// The EFT account has no isDeleted argument in either write and no showDeleted flag on its
        /// read. The card fields token, last4, expirationdate (a string) and cardtype sit beside
        /// the account and routing numbers.
        /// </summary>
        void UpdateEFTAccount(int bankAccountId, int quoteId, string nameOnAccount, string accountNumber, string routingNumber, string token, string last4, string expirationdate, string cardtype);
        void UpdateExistingDamage(int ExistingDamageId, int VehicleId, int DamageEstimate, string DamageDescription, bool IsDeleted);
        void UpdateFee(int feeId, int installmentId, bool isDeleted, string description, decimal value);
        void UpdateInstallment(int installmentId, int paymentPlanId, int number, DateTime dueDate, decimal chargedPremium, decimal paid, bool isDeleted);
        void UpdateInsured(int insuredId, int quoteId, string firstName, string middleName, string lastName, string suffix, string cellPhone, string homePhone, string workPhone, string workExtension, string email, int customerId, int mailingAddress, int insuredTypeId, bool isDeleted, string uuid, string taxId);
        void UpdateLicense(int licenseId, int driverId, int licenseTypeId, string licenseNumber, string licenseState, int licenseStatusId, int MVRStatusId, string verifiedHash, DateTime? dateLicensed, DateTime? intDateLicensed, bool isDeleted, int monthsLicensed, int monthsLicensedInternationally);
        void UpdateLocation(int locationId, int locationNumber, int quoteId, string address1, string address2, string city, string county, string state, string postalCode, bool isDeleted, string verifiedHash, double longitude, double latitude, string geoCodeHash, string uuid, bool verificationOverride, string zipFour);
        void UpdateModifier(int modifierId, int quoteId, int modifierTypeId, int modifierScopeId, int modifierReference, bool isDeleted);
        void UpdateOccupation(int occupationId, int driverId, int categoryId, int subcategoryId, string employerName, string address1, string address2, string city, string country, string postalCode, string state, bool isDeleted, string zipFour);
        void UpdatePaymentPlan(int paymentPlanId, int quoteId, int paymentPlanListId, decimal downPaymentAmount, decimal monthlyPayment, int numberOfPayments, decimal totalPremium, decimal totalFees, bool isDeleted, bool isEft, int downPaymentId, string PlanDescription);
        void UpdatePolicyAttachments(int AttachmentId, int QuoteId, string FileName, long FileSize, string Url, bool IsDeleted);
        void UpdatePolicyDocuments(int DocumentId, int QuoteId, string Name, string PrintStatus, string Language, bool IsViewed, bool IsElectronicDocumentDisplay, string BusinessPurpose, bool isDeleted, DateTime createdDate, int DiamondPolicyId, int DiamondPolicyImageNumber, string DiamondFormNumber);
        void UpdatePolicyMetaData(int metaDataId, int quoteId, bool isDeleted, string dataName, string dataValue);
        void UpdatePriorInsurance(int priorInsuranceId, int quoteId, bool isDeleted, string carrierName, int lapseDays, DateTime expirationDate, string biLimit, string pdLimit);
        /// <summary>
        /// This repeats InsertQuote's thirty-four arguments after quoteId, so a change to one
        /// parameter list needs the same change in the other and at every call site.
        /// </summary>
        void UpdateQuote(int quoteId, int quoteTypeId, string binderNumber, int quoteStatusId, DateTimeOffset effectiveDate, int workFlowId, int programId, int programVersionId, int term, string inputBy, int documentOptionId, int garagingAddress, int mailingAddress, bool isMotorClub, string remoteAddress, int paymentLogId, int agencyId, string requestId, bool optIn, DateTimeOffset? dateSubmitted, int agentId, string producerCode, string policyNumber, int policyId, int policyStatusId, int renewalNumber, DateTimeOffset transactionEffectiveDate, string transactionReason, bool isRated, string agencyCode, string agencyOfficeCode, int diamondPolicyImageNumber, int diamondVersionId, bool permissiveUse, int DiamondImageStatus);
        void UpdateThirdPartyReport(int thirdPartyReportId, int quoteId, DateTime dateOrdered, int historyId, int sourceId, int reportStatusId, bool isDeleted, int reportTypeId);
        void UpdateUnderwritingFlag(int underwritingFlagId, int flagScopeId, int flagListId, int flagReference, int quoteId, bool isDeleted, bool isCleared, string clearedBy, DateTime dateCleared, bool hardStop, bool isPrivate, string flagDescription);
        void UpdateUnderwritingQuestion(int underwritingQuestionId, int quoteId, int questionListId, bool? answer, string comments, bool isDeleted, bool isProducer);
        void UpdateValidation(int ValidationId, int QuoteId, int Scope, int SubjectId, bool IsApproved, DateTime DateApproved, int ApprovedBy, string RuleName, string ErrorMessage, bool IsDeleted, string field);
        void UpdateVehicle(int vehicleId, int quoteId, int vehicleNumber, int lookupTypeId, string vin, string vinPattern, int year, string make, string model, int bodyTypeId, int performanceTypeId, int primaryUseTypeId, string licensePlate, int oneWayMiles, int annualMileage, int odometerReading, int daysCommuting, string color, int garagingAddress, int commutingAddress, string verifiedHash, bool isSalvaged, bool isFlooded, bool isDeleted, string uuid, string lossDisposition, int assignedDriver, int cylinders, int antiTheftTypeId, int costNewAmount, int actualCashValue, int statedValue, int restraintTypeId, bool isGrayMarket, bool antiLockBrakes, bool isStolen, bool isSevereIssues, bool isUsedByOthers, bool daytimeRunningLights, int historyScore, int ownershipTypeId, bool isFourWheelDrive, string licensePlateState, string bodyStyle, bool isConvertible, DateTime? purchaseDate, bool highRisk, decimal physicalDamageSurcharge, bool isUnacceptable, bool IsISOOverride);
        void UpdateVehicleCoverage(int coverageId, int vehicleId, int coverageCodeId, int coverageLimitId, string coverageOptions, decimal premium, string calculation, bool isDeleted, decimal premiumChange, decimal initialPremium);
        void UpdateVehicleMetaData(int metaDataId, int vehicleId, bool isDeleted, string dataName, string dataValue);
        /// <summary>
        /// The argument order differs from InsertVehicleSymbol: vehicleSymbolTypeId comes before
        /// vehicleId here. Both are ints, so a swapped pair still compiles.
        /// </summary>
        void UpdateVehicleSymbol(int vehicleSymbolId, int vehicleSymbolTypeId, int vehicleId, string value, bool isDeleted);
        void UpdateViolation(int violationId, int driverId, int sourceId, DateTime? incidentDate, DateTime? convictionDate, int dmvPoints, int severityId, bool causedBI, bool faultChallenged, bool isDeleted, string uuid, int violationListId, string code, int percentAtFault, int points, bool canChallenge, int violationNumber);
    }

    /// <summary>
    /// Covers agencies, offices and producers, each level with Insert, Select and Update. Offices
    /// take an agencyId, and producers take both an agencyId and an officeId. No delete is
    /// declared; each write carries isDeleted and isEnabled flags instead.
    /// </summary>
    public interface IAgencyProvider
    {
        int GetDefaultProducer(string code);
        /// <summary>
        /// startingCode defaults to 0. C# compiles that default into each call site, so callers
        /// must be rebuilt to pick up a change to it.
        /// </summary>
        int GetNextAvailableCode(int startingCode = 0);
        /// <summary>
        /// eAndOExpirationDate is a nullable DateTime, while dateAppointed is a nullable
        /// DateTimeOffset, so the two agency dates use different types. UpdateAgency repeats this
        /// list after agencyId.
        /// </summary>
        int InsertAgency(string displayName, string uuid, string agencyCode, int regionId, int agencyStatusId, int businessTypeId, string licenseNumber, string taxId, System.DateTime? eAndOExpirationDate, string trustAccountNumber, string trustRoutingNumber, string commissionAccountNumber, string commissionRoutingNumber, System.DateTimeOffset? dateAppointed, bool isDeleted, bool isEnabled, string DbaName, string PrimaryContactName, string Email, int authorityProfileId);
        /// <summary>
        /// Office and mailing addresses travel as two parallel sets of strings, each with its own
        /// latitude and longitude doubles. inheritAgencyCode and isDefault come just before
        /// authorityProfileId.
        /// </summary>
        int InsertAgencyOffice(int agencyId, string officeName, string officeCode, string primaryContact, string primaryContactEmail, string officeAddress1, string officeAddress2, string officeCity, string officeState, string officeZipCode, string officePhone, string officeFax, string mailingAddress1, string mailingAddress2, string mailingCity, string mailingState, string mailingZipCode, bool isDeleted, bool isEnabled, int locationNumber, int statusId, int regionId, string officeCounty, string mailingZipFour, string mailingCounty, double mailingLatitude, double mailingLongitude, string mailingPhoneNumber, string mailingFaxNumber, double officeLatitude, double officeLongitude, string officeZipFour, string uuid, bool inheritAgencyCode, bool isDefault, int authorityProfileId);
        /// <summary>
        /// login and password are plain string arguments. inheritAgencyCode and isDefault end the
        /// list, in the same order as on the office.
        /// </summary>
        int InsertProducer(int agencyId, int officeId, int authorityProfileId, string producerCode, string cellPhone, string officePhone, string email, bool isEnabled, bool isDeleted, string login, string password, int statusId, string firstName, string lastName, string uuid, string displayName, bool inheritAgencyCode, bool isDefault);
        /// <summary>
        /// Takes six text filters and a statusId. The signature does not fix how empty or null
        /// filters combine.
        /// </summary>
        DataTable SearchProducers(string producerCode, string officeLocationCode, string agencyCode, string agencyName, string region, string producerName, int statusId);
        /// <summary>
        /// These lookups take both an id and a code, and the office and producer versions add
        /// nullable parent ids. The signatures do not say which argument decides when several are
        /// given.
        /// </summary>
        DataTable SelectAgency(int agencyId, string agencyCode);
        DataTable SelectAgencyOffice(int officeId, string officeCode, int? agencyId);
        DataTable SelectAgencyOfficesByAgencyId(int agencyId);
        DataTable SelectProducer(int producerId, string producerCode, int? officeId, int? agencyId);
        DataTable SelectProducersByAgencyId(int agencyId);
        DataTable SelectProducersByOfficeId(int officeId);
        void UpdateAgency(int agencyId, string displayName, string uuid, string agencyCode, int regionId, int agencyStatusId, int businessTypeId, string licenseNumber, string taxId, System.DateTime? eAndOExpirationDate, string trustAccountNumber, string trustRoutingNumber, string commissionAccountNumber, string commissionRoutingNumber, System.DateTimeOffset? dateAppointed, bool isDeleted, bool isEnabled, string DbaName, string PrimaryContactName, string Email, int authorityProfileId);
        void UpdateAgencyOffice(int officeId, int agencyId, string officeName, string officeCode, string primaryContact, string primaryContactEmail, string officeAddress1, string officeAddress2, string officeCity, string officeState, string officeZipCode, string officePhone, string officeFax, string mailingAddress1, string mailingAddress2, string mailingCity, string mailingState, string mailingZipCode, bool isDeleted, bool isEnabled, int locationNumber, int statusId, int regionId, string officeCounty, string mailingZipFour, string mailingCounty, double mailingLatitude, double mailingLongitude, string mailingPhoneNumber, string mailingFaxNumber, double officeLatitude, double officeLongitude, string officeZipFour, string uuid, bool inheritAgencyCode, bool isDefault, int authorityProfileId);
        void UpdateProducer(int producerId, int agencyId, int officeId, int authorityProfileId, string producerCode, string cellPhone, string officePhone, string email, bool isEnabled, bool isDeleted, string login, string password, int statusId, string firstName, string lastName, string uuid, string displayName, bool inheritAgencyCode, bool isDefault);
    }

    public interface IESignatureProvider
    {
        DataTable GetSignatures(int quoteId);
        /// <summary>
        /// Each signature is stored under a quoteId with a key, the signature text, an ipAddress
        /// string and signedOn as a DateTimeOffset, so the moment keeps its offset.
        /// </summary>
        int InsertESignature(int quoteId, string key, string signature, string ipAddress, DateTimeOffset signedOn);
    }

    public interface ISettingsProvider
    {
        /// <summary>
        /// A single string is looked up by key; any conversion to another type is left to the
        /// caller.
        /// </summary>
        string GetSetting(string key);
    }

    /// <summary>
    /// Reference lists are returned as DataTables. Most take a programId. Carriers, the FSC, ISO
    /// body style and ITC mappings, MVR statuses, payees, programs, program versions, quoting
    /// scopes, regions and report sources, statuses and types take no argument.
    /// </summary>
    public interface ILookupDataProvider
    {
        DataTable GetAdditionalInterestTypes(int programId);
        DataTable GetBodyTypes(int programId);
        DataTable GetCarriers();
        DataTable GetCoverageCodes(int programId);
        DataTable GetCoverageLimits(int programId);
        DataTable GetDocumentOptions(int programId);
        DataTable GetFSCMappings();
        DataTable GetFeeList(int programId);
        DataTable GetISOBodyStyleMappings();
        DataTable GetITCMappings();
        DataTable GetInsuredRelationships(int programId);
        DataTable GetInsuredTypes(int programId);
        DataTable GetLicenseStatuses(int programId);
        DataTable GetLicenseTypes(int programId);
        DataTable GetMVRStatuses();
        DataTable GetMaritalStatuses(int programId);
        DataTable GetModifierTypes(int programId);
        DataTable GetOccupationalStatuses(int programId);
        DataTable GetOwnershipTypes(int programId);
        DataTable GetPayeeList();
        DataTable GetPaymentPlans(int programId);
        DataTable GetPerformanceTypes(int programId);
        DataTable GetPolicyImageStatus(int programId);
        DataTable GetPolicyStatuses(int programId);
        DataTable GetPrimaryUseTypes(int programId);
        DataTable GetProgramVersions();
        DataTable GetPrograms();
        DataTable GetQuotingScopes();
        DataTable GetRegions();
        DataTable GetReportSources();
        DataTable GetReportStatuses();
        DataTable GetReportTypes();
        DataTable GetRestraintTypes(int programId);
        DataTable GetUnderwritingQuestionList(int programId);
        DataTable GetViolationRuleProperties(int programId);
        DataTable GetViolations(int programId);
    }

    public interface IQuoteSeeker
    {
        /// <summary>
        /// None of the seven filters is nullable: quoteId and fromDate are ints and quoteStarted is
        /// a DateTime, so there is no null to mark a filter as unused.
        /// </summary>
        DataTable Search(int quoteId, DateTime quoteStarted, string firstName, string lastName, string producerCode, bool isEndorsement, int fromDate);
    }

    public interface IReportHistoryProvider
    {
        /// <summary>
        /// Report data goes in as one string under a quote and a report type, and an int comes
        /// back. SelectReportData takes a reportHistoryId and returns one string rather than a
        /// DataTable.
        /// </summary>
        int InsertReportHistory(int quoteId, int reportTypeId, string reportData);
        string SelectReportData(int reportHistoryId);
    }
}
