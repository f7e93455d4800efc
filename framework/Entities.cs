/*
 * Declares the framework's data contracts as interfaces made only of read-write properties, with
 * no methods and no behavior of their own. Two trees are described: a quote, where IQuote holds
 * single parts such as its payment plan and bank account plus lists of drivers, vehicles,
 * insureds, claims and more, and those parts hold lists of their own; and an agency, which holds
 * offices that hold producers. Child types also carry the id of the record they belong to, such as
 * QuoteId, VehicleId or InstallmentId, next to the list that holds them, and nothing here keeps
 * the two in step. Concrete types come from the service locator and are filled through their
 * setters, as Program does with New<T>.
 */
using System;
using System.Collections.Generic;
using CysaRio.Framework.Enums;

namespace CysaRio.Framework.Entities
{
    /// <summary>
    /// Shares the person, license and violation fields of IDriver and adds Action and Match; IQuote
    /// holds these in PossibleAdditionalDrivers, apart from Drivers. Neither interface extends the
    /// other, so moving data between an IAdditionalDriver and an IDriver means copying it field by
    /// field.
    /// </summary>
    public interface IAdditionalDriver
    {
        string Action { get; set; }
        string Match { get; set; }
        string Title { get; set; }
        string FirstName { get; set; }
        string MiddleName { get; set; }
        string LastName { get; set; }
        string Suffix { get; set; }
        /// <summary>
        /// DateOfBirth is a plain DateTime and cannot be null, so an unknown birth date still has
        /// to be some date value.
        /// </summary>
        DateTime DateOfBirth { get; set; }
        List<IViolation> Violations { get; set; }
        string Gender { get; set; }
        string TaxId { get; set; }
        int QuoteId { get; set; }
        int AdditionalDriverId { get; set; }
        bool IsDeleted { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        ILicense LicenseInfo { get; set; }
    }

    /// <summary>
    /// Belongs to a vehicle through VehicleId and is listed in IVehicle.AdditionalInterests. It
    /// repeats the six address properties of IAddressable without extending it, and adds
    /// coordinates and ZipFour.
    /// </summary>
    public interface IAdditionalInterest
    {
        int AdditionalInterestId { get; set; }
        int VehicleId { get; set; }
        int ListId { get; set; }
        int InterestTypeId { get; set; }
        bool IsDeleted { get; set; }
        string Uuid { get; set; }
        string Name { get; set; }
        System.DateTime DateAdded { get; set; }
        System.DateTime LastModified { get; set; }
        string Address1 { get; set; }
        string Address2 { get; set; }
        string City { get; set; }
        string County { get; set; }
        string State { get; set; }
        string PostalCode { get; set; }
        /// <summary>
        /// Coordinates are double, so they are approximate binary values and are not meant for
        /// exact equality checks.
        /// </summary>
        double Latitude { get; set; }
        double Longitude { get; set; }
        string ZipFour { get; set; }
        int DiamondId { get; set; }
    }

    /// <summary>
    /// Names the six address properties, but no interface in this file extends it, not even
    /// IAgencyOffice, ILocation, IOccupation or IAdditionalInterest, which declare the same
    /// members; code typed against IAddressable accepts only classes that implement it directly.
    /// </summary>
    public interface IAddressable
    {
        string Address1 { get; set; }
        string Address2 { get; set; }
        string City { get; set; }
        string County { get; set; }
        string State { get; set; }
        string PostalCode { get; set; }
    }

    /// <summary>
    /// Root of the agency tree: Offices holds IAgencyOffice items, and each office holds its
    /// IProducer items. Program saves the whole tree in one SaveAgency call and reads it back
    /// through Offices[0].Producers[0], which throws if either list comes back empty.
    /// </summary>
    public interface IAgency
    {
        int AgencyId { get; set; }
        string DisplayName { get; set; }
        string Uuid { get; set; }
        string AgencyCode { get; set; }
        int RegionId { get; set; }
        int AgencyStatusId { get; set; }
        int BusinessTypeId { get; set; }
        string LicenseNumber { get; set; }
        string TaxId { get; set; }
        /// <summary>
        /// The E&amp;O expiration, DateAppointed, DateAdded and LastModified are nullable here and
        /// can be null, whereas IAgencyOffice and IProducer declare DateAdded and LastModified as
        /// plain DateTimeOffset.
        /// </summary>
        DateTime? EandOExpirationDate { get; set; }
        string TrustAccountNumber { get; set; }
        string TrustRoutingNumber { get; set; }
        string CommissionAccountNumber { get; set; }
        string CommissionRoutingNumber { get; set; }
        DateTimeOffset? DateAppointed { get; set; }
        bool IsDeleted { get; set; }
        bool IsEnabled { get; set; }
        DateTimeOffset? DateAdded { get; set; }
        DateTimeOffset? LastModified { get; set; }
        List<IAgencyOffice> Offices { get; set; }
        string DbaName { get; set; }
        string PrimaryContactName { get; set; }
        string Email { get; set; }
        int AuthorityProfileId { get; set; }
    }

    /// <summary>
    /// Belongs to an agency through AgencyId and mixes three groups of fields: a street address, a
    /// second Mailing-prefixed address, and LocationId, LocationNumber and QuoteId, which ILocation
    /// also declares.
    /// </summary>
    public interface IAgencyOffice
    {
        int OfficeId { get; set; }
        int AgencyId { get; set; }
        string OfficeCode { get; set; }
        string OfficeName { get; set; }
        string PrimaryContact { get; set; }
        string PrimaryContactEmail { get; set; }
        string OfficeFax { get; set; }
        /// <summary>
        /// The Mailing fields are separate properties from Address1 through PostalCode, so filling
        /// one address leaves the other as it was.
        /// </summary>
        string MailingAddress1 { get; set; }
        string MailingAddress2 { get; set; }
        string MailingCity { get; set; }
        string MailingState { get; set; }
        string MailingZip { get; set; }
        bool IsEnabled { get; set; }
        int LocationId { get; set; }
        int LocationNumber { get; set; }
        int QuoteId { get; set; }
        bool IsDeleted { get; set; }
        string VerifiedHash { get; set; }
        string GeoCodeHash { get; set; }
        string Uuid { get; set; }
        DateTimeOffset DateAdded { get; set; }
        DateTimeOffset LastModified { get; set; }
        bool VerificationOverride { get; set; }
        string Address1 { get; set; }
        string Address2 { get; set; }
        string City { get; set; }
        string County { get; set; }
        string State { get; set; }
        string PostalCode { get; set; }
        double Latitude { get; set; }
        double Longitude { get; set; }
        string ZipFour { get; set; }
        string OfficePhone { get; set; }
        List<IProducer> Producers { get; set; }
        int StatusId { get; set; }
        int RegionId { get; set; }
        string MailingZipFour { get; set; }
        string MailingCounty { get; set; }
        double MailingLatitude { get; set; }
        double MailingLongitude { get; set; }
        string MailingPhoneNumber { get; set; }
        string MailingFaxNumber { get; set; }
        bool InheritAgencyCode { get; set; }
        /// <summary>
        /// IsDefault and InheritAgencyCode also appear on IProducer; Program sets IsDefault only on
        /// the producer, before asking GetDefaultProducer about its agency.
        /// </summary>
        bool IsDefault { get; set; }
        int AuthorityProfileId { get; set; }
    }

    /// <summary>
    /// Ties a file to a quote through QuoteId. FileSize is a long, so sizes above int.MaxValue,
    /// about 2 GB, still fit.
    /// </summary>
    public interface IAttachment
    {
        int AttachmentId { get; set; }
        int QuoteId { get; set; }
        string FileName { get; set; }
        long FileSize { get; set; }
        string Url { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        bool IsDeleted { get; set; }
    }

    /// <summary>
    /// Holds bank account fields and card fields on one type; IQuote refers to it as
    /// EFTBankAccount. CCExpirationDate is a string, not a date, so no date checks apply to it.
    /// </summary>
    public interface IBankAccount
    {
        int BankAccountId { get; set; }
        int QuoteId { get; set; }
        string NameOnAccount { get; set; }
        string AccountNumber { get; set; }
        string RoutingNumber { get; set; }
        string Token { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        string CCLastFourDigits { get; set; }
        string CCExpirationDate { get; set; }
        string CardType { get; set; }
    }

    /// <summary>
    /// Carries only a due date.
    /// </summary>
    public interface IBillingSummary
    {
        DateTime DueDate { get; set; }
    }

    /// <summary>
    /// Belongs to a quote and holds Claimants and ClaimPayments, each of which points back through
    /// ClaimId. The vehicle is described by make, model and VIN strings, not by a reference to an
    /// IVehicle.
    /// </summary>
    public interface IClaim
    {
        int ClaimId { get; set; }
        int QuoteId { get; set; }
        string Uuid { get; set; }
        string CarrierId { get; set; }
        string ClaimAssociation { get; set; }
        int ClaimSequenceNumber { get; set; }
        string ClaimNumber { get; set; }
        string CLUEFileNumber { get; set; }
        string AtFaultIndicator { get; set; }
        bool DriverChallengeable { get; set; }
        bool FaultChallengeable { get; set; }
        bool Chargeable { get; set; }
        DateTime LossDate { get; set; }
        bool IsSubject { get; set; }
        bool ViolationAssigned { get; set; }
        int SourceId { get; set; }
        string VehicleMake { get; set; }
        string VehicleModel { get; set; }
        string VehicleVIN { get; set; }
        int PolicyHolderNumber { get; set; }
        int OperatorNumber { get; set; }
        bool IsDeleted { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        List<IClaimant> Claimants { get; set; }
        List<IClaimPayment> ClaimPayments { get; set; }
    }

    public interface IClaimPayment
    {
        int ClaimPaymentId { get; set; }
        int ClaimId { get; set; }
        /// <summary>
        /// AmountPaid is decimal, so cents stay exact.
        /// </summary>
        decimal AmountPaid { get; set; }
        string Disposition { get; set; }
        string ClaimType { get; set; }
        bool IsDeleted { get; set; }
        string Uuid { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
    }

    /// <summary>
    /// Belongs to a claim through ClaimId and carries person fields plus its own ILicense in
    /// LicenseInfo.
    /// </summary>
    public interface IClaimant
    {
        int ClaimantId { get; set; }
        int ClaimId { get; set; }
        string Uuid { get; set; }
        int DriverNumber { get; set; }
        string DriverAction { get; set; }
        ILicense LicenseInfo { get; set; }
        DateTime DateAded { get; set; }
        DateTime LastModified { get; set; }
        string Title { get; set; }
        string FirstName { get; set; }
        string MiddleName { get; set; }
        string LastName { get; set; }
        string Suffix { get; set; }
        DateTime DateOfBirth { get; set; }
        string Gender { get; set; }
        bool IsDeleted { get; set; }
        string TaxId { get; set; }
    }

    /// <summary>
    /// Carries both QuoteId and VehicleId and can sit in IQuote.Coverages or in IVehicle.Coverages;
    /// Program puts its one coverage under the vehicle.
    /// </summary>
    public interface ICoverage
    {
        int CoverageId { get; set; }
        int QuoteId { get; set; }
        int VehicleId { get; set; }
        int CoverageCodeId { get; set; }
        int CoverageLimitId { get; set; }
        int CoverageReference { get; set; }
        string CoverageOptions { get; set; }
        /// <summary>
        /// Premium, PremiumChange and InitialPremium are decimal, so a value such as 320.50 is held
        /// exactly, which a double would not do.
        /// </summary>
        decimal Premium { get; set; }
        string Calculation { get; set; }
        bool IsDeleted { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        int CoverageScopeId { get; set; }
        decimal PremiumChange { get; set; }
        decimal InitialPremium { get; set; }
    }

    /// <summary>
    /// Belongs to a vehicle through VehicleId; ItemValue is decimal.
    /// </summary>
    public interface ICustomEquipment
    {
        int CustomEquipmentId { get; set; }
        int VehicleId { get; set; }
        string ItemDescription { get; set; }
        decimal ItemValue { get; set; }
        bool IsDeleted { get; set; }
        string Uuid { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
    }

    /// <summary>
    /// Belongs to a quote through QuoteId. It uses CreatedDate and has no LastModified, unlike most
    /// types here.
    /// </summary>
    public interface IDocument
    {
        int DocumentId { get; set; }
        string UuId { get; set; }
        string Name { get; set; }
        DateTime CreatedDate { get; set; }
        string PrintStatus { get; set; }
        string Language { get; set; }
        bool IsViewed { get; set; }
        bool IsElectronicDocumentDisplay { get; set; }
        string BusinessPurpose { get; set; }
        bool IsDeleted { get; set; }
        int QuoteId { get; set; }
        string DiamondFormNumber { get; set; }
        int DiamondPolicyId { get; set; }
        int DiamondPolicyImageNumber { get; set; }
    }

    /// <summary>
    /// Program fills the names, the birth date and LicenseInfo, and gives Violations a new list;
    /// Occupations and MetaData keep whatever the instance from the locator starts with.
    /// </summary>
    public interface IDriver
    {
        int DriverId { get; set; }
        int QuoteId { get; set; }
        int DriverNumber { get; set; }
        string FirstName { get; set; }
        string MiddleName { get; set; }
        string LastName { get; set; }
        string Suffix { get; set; }
        DateTime DateOfBirth { get; set; }
        string Gender { get; set; }
        int MaritalStatusId { get; set; }
        int RelationshipId { get; set; }
        bool IsExcluded { get; set; }
        bool IsDeleted { get; set; }
        string Uuid { get; set; }
        int OccupationalStatusId { get; set; }
        bool SR22Requested { get; set; }
        int USExperience { get; set; }
        int IntlExperience { get; set; }
        /// <summary>
        /// A driver has one license object but a list of violations, each pointing back through
        /// DriverId.
        /// </summary>
        ILicense LicenseInfo { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        /// <summary>
        /// MatureDriverCourseCertificate and TrainingCompletionDate are plain DateTime and cannot
        /// be null, unlike ILicense.DateLicensed.
        /// </summary>
        DateTime MatureDriverCourseCertificate { get; set; }
        string Title { get; set; }
        string TaxId { get; set; }
        int MVRStatusId { get; set; }
        bool IsDistantStudent { get; set; }
        bool IsGoodDriver { get; set; }
        bool IsGoodStudent { get; set; }
        bool IsTrainingCredit { get; set; }
        DateTime TrainingCompletionDate { get; set; }
        List<IViolation> Violations { get; set; }
        List<IOccupation> Occupations { get; set; }
        List<IMetaData> MetaData { get; set; }
        /// <summary>
        /// The Employer fields sit on the driver itself, apart from the Occupations list, whose
        /// items carry their own EmployerName and address.
        /// </summary>
        string EmployerName { get; set; }
        string EmployerAddress { get; set; }
        string EmployerCity { get; set; }
        string EmployerState { get; set; }
        string EmployerPostalCode { get; set; }
    }

    /// <summary>
    /// Belongs to a quote through QuoteId; Program stores two of these for one quote that differ in
    /// Key, with "Application" and "Exclusion".
    /// </summary>
    public interface IESignature
    {
        int ESignatureId { get; set; }
        int QuoteId { get; set; }
        string Key { get; set; }
        string Signature { get; set; }
        string IPAddress { get; set; }
        /// <summary>
        /// SignedOn is a DateTimeOffset and keeps the offset of the moment it was set; Program uses
        /// DateTimeOffset.Now.
        /// </summary>
        DateTimeOffset SignedOn { get; set; }
    }

    /// <summary>
    /// Is keyed by PolicyId rather than QuoteId and has no timestamps.
    /// </summary>
    public interface IEftInformation
    {
        /// <summary>
        /// Account and routing numbers are strings, so a value such as 00123 keeps its leading
        /// zeros, which an integer would drop.
        /// </summary>
        string AccountNumber { get; set; }
        int PolicyId { get; set; }
        string RoutingNumber { get; set; }
    }

    public interface IExistingDamage
    {
        int ExistingDamageId { get; set; }
        int VehicleId { get; set; }
        /// <summary>
        /// DamageEstimate is an int, so it holds whole amounts only, unlike the decimal amounts
        /// elsewhere.
        /// </summary>
        int DamageEstimate { get; set; }
        string DamageDescription { get; set; }
        bool IsDeleted { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
    }

    /// <summary>
    /// Belongs to an installment through InstallmentId. Nothing here adds Amount into the
    /// installment's ChargedPremium or into the plan's TotalPremium or TotalFees; in Program the 5
    /// fee stays apart from the 320.50 charged.
    /// </summary>
    public interface IFee
    {
        int FeeId { get; set; }
        int InstallmentId { get; set; }
        bool IsDeleted { get; set; }
        string Description { get; set; }
        decimal Amount { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
    }

    /// <summary>
    /// Paid sits next to ChargedPremium, but no member here works out what remains due; those
    /// figures are set from outside.
    /// </summary>
    public interface IInstallment
    {
        int InstallmentId { get; set; }
        int PaymentPlanId { get; set; }
        int Number { get; set; }
        DateTime DueDate { get; set; }
        decimal ChargedPremium { get; set; }
        decimal Paid { get; set; }
        bool IsDeleted { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        List<IFee> Fees { get; set; }
    }

    /// <summary>
    /// Program sets only the first name, last name and TaxId of the insured.
    /// </summary>
    public interface IInsured
    {
        int InsuredId { get; set; }
        int QuoteId { get; set; }
        string FirstName { get; set; }
        string MiddleName { get; set; }
        string LastName { get; set; }
        string Suffix { get; set; }
        string CellPhone { get; set; }
        string HomePhone { get; set; }
        string WorkPhone { get; set; }
        string WorkExtension { get; set; }
        string Email { get; set; }
        int CustomerId { get; set; }
        /// <summary>
        /// MailingAddress is an int, as it is on IQuote, not an address object.
        /// </summary>
        int MailingAddress { get; set; }
        int InsuredTypeId { get; set; }
        bool IsDeleted { get; set; }
        string Uuid { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        string Title { get; set; }
        DateTime DateOfBirth { get; set; }
        string Gender { get; set; }
        string TaxId { get; set; }
    }

    /// <summary>
    /// DateLicensed and IntDateLicensed are nullable and can be null, while MonthsLicensed and
    /// MonthsLicensedInternationally are plain ints; nothing here keeps the dates and month counts
    /// consistent.
    /// </summary>
    public interface ILicense
    {
        int LicenseId { get; set; }
        int DriverId { get; set; }
        int LicenseTypeId { get; set; }
        string LicenseState { get; set; }
        int LicenseStatusId { get; set; }
        int MVRStatusId { get; set; }
        string VerifiedHash { get; set; }
        DateTime? DateLicensed { get; set; }
        DateTime? IntDateLicensed { get; set; }
        int MonthsLicensed { get; set; }
        int MonthsLicensedInternationally { get; set; }
        bool IsDeleted { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        string LicenseNumber { get; set; }
    }

    /// <summary>
    /// Belongs to a quote through QuoteId and LocationNumber; IQuote's GaragingAddress and
    /// MailingAddress are ints, not ILocation references.
    /// </summary>
    public interface ILocation
    {
        int LocationId { get; set; }
        int LocationNumber { get; set; }
        int QuoteId { get; set; }
        string Address1 { get; set; }
        string Address2 { get; set; }
        string City { get; set; }
        string County { get; set; }
        string State { get; set; }
        string PostalCode { get; set; }
        bool IsDeleted { get; set; }
        string VerifiedHash { get; set; }
        double Longitude { get; set; }
        double Latitude { get; set; }
        string GeoCodeHash { get; set; }
        string Uuid { get; set; }
        DateTimeOffset DateAdded { get; set; }
        DateTimeOffset LastModified { get; set; }
        bool VerificationOverride { get; set; }
        string ZipFour { get; set; }
    }

    /// <summary>
    /// Name-value pair with a string value; IQuote, IDriver and IVehicle each hold a list of these,
    /// and ParentId alone does not say which kind of parent an item belongs to.
    /// </summary>
    public interface IMetaData
    {
        int MetaDataId { get; set; }
        int ParentId { get; set; }
        string DataName { get; set; }
        string DataValue { get; set; }
        bool IsDeleted { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
    }

    /// <summary>
    /// Points to what it applies to through ModifierScopeId and ModifierReference, the same
    /// scope-and-reference pair that ICoverage and IUnderwritingFlag use.
    /// </summary>
    public interface IModifier
    {
        int ModifierId { get; set; }
        int QuoteId { get; set; }
        int ModifierTypeId { get; set; }
        int ModifierScopeId { get; set; }
        int ModifierReference { get; set; }
        bool IsDeleted { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
    }

    /// <summary>
    /// Belongs to a driver through DriverId and repeats the address properties without extending
    /// IAddressable.
    /// </summary>
    public interface IOccupation
    {
        int OccupationId { get; set; }
        int DriverId { get; set; }
        int CategoryId { get; set; }
        int SubCategoryId { get; set; }
        string EmployerName { get; set; }
        string Address1 { get; set; }
        string Address2 { get; set; }
        string City { get; set; }
        string County { get; set; }
        string State { get; set; }
        string PostalCode { get; set; }
        double Latitude { get; set; }
        double Longitude { get; set; }
        string ZipFour { get; set; }
        bool IsDeleted { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
    }

    /// <summary>
    /// Declares the same members as IQuotePayment except that DateAdded is nullable here; neither
    /// interface extends the other.
    /// </summary>
    public interface IPayment
    {
        int QuoteId { get; set; }
        decimal Amount { get; set; }
        string RemoteAddress { get; set; }
        string Token { get; set; }
        bool Success { get; set; }
        DateTime? DateAdded { get; set; }
        DateTime LastModified { get; set; }
    }

    /// <summary>
    /// Holds the installments of a quote's plan, each pointing back through PaymentPlanId. No
    /// member keeps TotalPremium, NumberOfPayments and the installments in step: Program sets
    /// TotalPremium 320.50 with NumberOfPayments 1 and one installment charging 320.50 by hand.
    /// </summary>
    public interface IPaymentPlan
    {
        int PaymentPlanId { get; set; }
        int QuoteId { get; set; }
        int PaymentPlanListId { get; set; }
        decimal DownPaymentAmount { get; set; }
        decimal MonthlyPayment { get; set; }
        int NumberOfPayments { get; set; }
        decimal TotalPremium { get; set; }
        decimal TotalFees { get; set; }
        bool IsDeleted { get; set; }
        bool IsEft { get; set; }
        int DownPaymentId { get; set; }
        List<IInstallment> Installments { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        string PlanDescription { get; set; }
    }

    /// <summary>
    /// Declares no members, and none of the person-shaped interfaces here (IDriver, IInsured,
    /// IClaimant, IAdditionalDriver) extends it.
    /// </summary>
    public interface IPerson
    {
    }

    /// <summary>
    /// BiLimit and PdLimit are strings, and LapseDays is an int count.
    /// </summary>
    public interface IPriorInsurance
    {
        int PriorInsuranceId { get; set; }
        int QuoteId { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        bool IsDeleted { get; set; }
        string CarrierName { get; set; }
        int LapseDays { get; set; }
        DateTime ExpirationDate { get; set; }
        string BiLimit { get; set; }
        string PdLimit { get; set; }
    }

    /// <summary>
    /// Has AgencyId and OfficeId, but Program sets neither and places the producer in its office's
    /// Producers list instead; after the agency is selected, Program prints Login and Password from
    /// the producer it gets back.
    /// </summary>
    public interface IProducer
    {
        int ProducerId { get; set; }
        int AgencyId { get; set; }
        int OfficeId { get; set; }
        int AuthorityProfileId { get; set; }
        string ProducerCode { get; set; }
        string CellPhone { get; set; }
        string OfficePhone { get; set; }
        string Email { get; set; }
        bool IsEnabled { get; set; }
        bool IsDeleted { get; set; }
        string Login { get; set; }
        string Password { get; set; }
        DateTimeOffset DateAdded { get; set; }
        DateTimeOffset LastModified { get; set; }
        string DisplayName { get; set; }
        string Uuid { get; set; }
        int StatusId { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        bool InheritAgencyCode { get; set; }
        bool IsDefault { get; set; }
    }

    /// <summary>
    /// Holds only an id and timestamps; IProgramVersion points to it through ProgramId, and IQuote
    /// carries both ProgramId and ProgramVersionId.
    /// </summary>
    public interface IProgram
    {
        int ProgramId { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
    }

    public interface IProgramVersion
    {
        int ProgramVersionId { get; set; }
        int ProgramId { get; set; }
        DateTimeOffset EffectiveDate { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
    }

    /// <summary>
    /// Answer is a plain bool here, while IUnderwritingQuestion.Answer is bool? and can also be
    /// null; both share Code, QuestionListId and IsProducer.
    /// </summary>
    public interface IQuestion
    {
        int QuestionListId { get; set; }
        string Code { get; set; }
        bool IsProducer { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        int ProgramId { get; set; }
        bool Answer { get; set; }
    }

    /// <summary>
    /// Program calls Add on Insureds, Drivers and Vehicles without assigning them, so the IQuote
    /// instance from the locator must already hold lists there; PaymentPlan is assigned by Program.
    /// </summary>
    public interface IQuote
    {
        /// <summary>
        /// Program reads QuoteId after SaveQuote and uses it to return the quote, to attach
        /// signatures and to store a report.
        /// </summary>
        int QuoteId { get; set; }
        int QuoteTypeId { get; set; }
        string BinderNumber { get; set; }
        int QuoteStatusId { get; set; }
        /// <summary>
        /// EffectiveDate and TransactionEffectiveDate are DateTimeOffset, while DateAdded and
        /// LastModified below are plain DateTime.
        /// </summary>
        DateTimeOffset EffectiveDate { get; set; }
        DateTimeOffset TransactionEffectiveDate { get; set; }
        int WorkflowId { get; set; }
        int ProgramId { get; set; }
        int ProgramVersionId { get; set; }
        int Term { get; set; }
        string InputBy { get; set; }
        int DocumentOptionId { get; set; }
        int GaragingAddress { get; set; }
        int MailingAddress { get; set; }
        bool IsMotorClub { get; set; }
        string RemoteAddress { get; set; }
        /// <summary>
        /// System.Int32 is the same type as int.
        /// </summary>
        System.Int32 PaymentLogId { get; set; }
        int AgencyId { get; set; }
        /// <summary>
        /// Program sets this to a new GUID string and uses it as a second way to return the quote.
        /// </summary>
        string RequestId { get; set; }
        bool OptIn { get; set; }
        DateTimeOffset? DateSubmitted { get; set; }
        int AgentId { get; set; }
        string ProducerCode { get; set; }
        string PolicyNumber { get; set; }
        int PolicyId { get; set; }
        int PolicyStatusId { get; set; }
        int RenewalNumber { get; set; }
        string TransactionReason { get; set; }
        int DiamondPolicyId { get; set; }
        bool IsRated { get; set; }
        string AgencyCode { get; set; }
        string AgencyOfficeCode { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        IPaymentPlan PaymentPlan { get; set; }
        IBankAccount EFTBankAccount { get; set; }
        IPriorInsurance PriorInsurance { get; set; }
        int DiamondImageStatus { get; set; }
        /// <summary>
        /// Both the quote and each vehicle hold an ICoverage list.
        /// </summary>
        List<ICoverage> Coverages { get; set; }
        List<IDriver> Drivers { get; set; }
        List<IInsured> Insureds { get; set; }
        List<ILocation> Locations { get; set; }
        List<IModifier> Modifiers { get; set; }
        List<IUnderwritingFlag> UnderwritingFlags { get; set; }
        List<IUnderwritingQuestion> UnderwritingQuestions { get; set; }
        List<IVehicle> Vehicles { get; set; }
        List<IClaim> Claims { get; set; }
        List<IThirdPartyReport> Reports { get; set; }
        List<IDocument> Documents { get; set; }
        List<IMetaData> MetaData { get; set; }
        List<IAttachment> Attachments { get; set; }
        List<IValidation> Validations { get; set; }
        int DiamondId { get; set; }
        int DiamondPolicyImageNumber { get; set; }
        int DiamondVersionId { get; set; }
        bool PermissiveUse { get; set; }
        List<IAdditionalDriver> PossibleAdditionalDrivers { get; set; }
    }

    public interface IQuotePayment
    {
        int QuoteId { get; set; }
        decimal Amount { get; set; }
        string Token { get; set; }
        bool Success { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        string RemoteAddress { get; set; }
    }

    /// <summary>
    /// Only InsuredLastName is set by Program. FromDate is an int, while QuoteStarted is a
    /// DateTime.
    /// </summary>
    public interface IQuoteSearchRequest
    {
        int QuoteId { get; set; }
        string InsuredFirstName { get; set; }
        string InsuredLastName { get; set; }
        DateTime QuoteStarted { get; set; }
        string ProducerCode { get; set; }
        bool IsEndorsement { get; set; }
        int FromDate { get; set; }
    }

    /// <summary>
    /// Belongs to a quote through QuoteId and is listed in IQuote.Reports; DateOrdered is a plain
    /// DateTime.
    /// </summary>
    public interface IThirdPartyReport
    {
        int ThirdPartyReportId { get; set; }
        DateTime DateOrdered { get; set; }
        int QuoteId { get; set; }
        int HistoryId { get; set; }
        int SourceId { get; set; }
        int ReportStatusId { get; set; }
        int ReportTypeId { get; set; }
        bool IsDeleted { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
    }

    /// <summary>
    /// Clearing is stored as IsCleared with ClearedBy and DateCleared; DateCleared is not nullable,
    /// so a flag that was never cleared still holds a date value.
    /// </summary>
    public interface IUnderwritingFlag
    {
        int UnderwritingFlagId { get; set; }
        int FlagListId { get; set; }
        int QuoteId { get; set; }
        bool IsDeleted { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        int FlagScopeId { get; set; }
        int FlagReference { get; set; }
        bool IsCleared { get; set; }
        string ClearedBy { get; set; }
        DateTime DateCleared { get; set; }
        bool HardStop { get; set; }
        bool IsPrivate { get; set; }
        string FlagDescription { get; set; }
    }

    public interface IUnderwritingQuestion
    {
        int UnderwritingQuestionId { get; set; }
        int QuoteId { get; set; }
        int QuestionListId { get; set; }
        /// <summary>
        /// Answer is bool? and takes three values: true, false or null.
        /// </summary>
        bool? Answer { get; set; }
        string Comments { get; set; }
        bool IsDeleted { get; set; }
        bool IsProducer { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        string Code { get; set; }
    }

    /// <summary>
    /// Points to what it checks through Scope and SubjectId and records ErrorMessage and Field;
    /// ApprovedBy is an int, not a name.
    /// </summary>
    public interface IValidation
    {
        int ValidationId { get; set; }
        int QuoteId { get; set; }
        int Scope { get; set; }
        int SubjectId { get; set; }
        bool IsApproved { get; set; }
        DateTime DateApproved { get; set; }
        int ApprovedBy { get; set; }
        string RuleName { get; set; }
        string ErrorMessage { get; set; }
        bool IsDeleted { get; set; }
        string Field { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
    }

    /// <summary>
    /// Program sets VIN, Year, Make and Model and gives Coverages a new list; the other lists keep
    /// whatever the instance starts with.
    /// </summary>
    public interface IVehicle
    {
        int VehicleId { get; set; }
        int QuoteId { get; set; }
        int VehicleNumber { get; set; }
        int LookupTypeId { get; set; }
        string VIN { get; set; }
        string VINPattern { get; set; }
        int Year { get; set; }
        string Make { get; set; }
        string Model { get; set; }
        int BodyTypeId { get; set; }
        int PerformanceTypeId { get; set; }
        int PrimaryUseTypeId { get; set; }
        /// <summary>
        /// AssignedDriver, GaragingAddress and CommutingAddress are ints rather than references to
        /// IDriver or ILocation objects.
        /// </summary>
        int AssignedDriver { get; set; }
        string LicensePlate { get; set; }
        int OneWayMiles { get; set; }
        int AnnualMileage { get; set; }
        int OdometerReading { get; set; }
        int DaysCommuting { get; set; }
        string Color { get; set; }
        int GaragingAddress { get; set; }
        int CommutingAddress { get; set; }
        string VerifiedHash { get; set; }
        int Cylinders { get; set; }
        int AntiTheftTypeId { get; set; }
        bool IsSalvaged { get; set; }
        /// <summary>
        /// CostNewAmount, ActualCashValue and StatedValue are ints and hold whole amounts only,
        /// while PhysicalDamageSurcharge is decimal.
        /// </summary>
        int CostNewAmount { get; set; }
        int ActualCashValue { get; set; }
        int StatedValue { get; set; }
        bool IsFlooded { get; set; }
        int RestraintTypeId { get; set; }
        bool IsDeleted { get; set; }
        bool IsGrayMarket { get; set; }
        bool AntiLockBrakes { get; set; }
        bool IsStolen { get; set; }
        bool IsSevereIssues { get; set; }
        bool IsUsedByOthers { get; set; }
        bool IsFourWheelDrive { get; set; }
        string LicensePlateState { get; set; }
        string BodyStyle { get; set; }
        string Uuid { get; set; }
        string LossDisposition { get; set; }
        bool DaytimeRunningLights { get; set; }
        int HistoryScore { get; set; }
        bool IsUnacceptable { get; set; }
        int OwnershipTypeId { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        bool IsConvertible { get; set; }
        bool IsISOOverride { get; set; }
        DateTime? PurchaseDate { get; set; }
        bool HighRisk { get; set; }
        decimal PhysicalDamageSurcharge { get; set; }
        List<IAdditionalInterest> AdditionalInterests { get; set; }
        List<ICustomEquipment> CustomEquipment { get; set; }
        List<ICoverage> Coverages { get; set; }
        List<IMetaData> MetaData { get; set; }
        List<IVehicleSymbol> Symbols { get; set; }
        List<IExistingDamage> ExistingDamages { get; set; }
    }

    /// <summary>
    /// Belongs to a vehicle through VehicleId and is listed in IVehicle.Symbols.
    /// </summary>
    public interface IVehicleSymbol
    {
        int VehicleSymbolId { get; set; }
        int VehicleId { get; set; }
        string Name { get; set; }
        string Value { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        /// <summary>
        /// Typed as the VehicleSymbolType enum, which is why this file imports the Enums namespace;
        /// any int can be cast to an enum, so the type does not limit the value to declared
        /// members.
        /// </summary>
        VehicleSymbolType VehicleSymbolTypeId { get; set; }
        bool IsDeleted { get; set; }
    }

    /// <summary>
    /// Program sets only Code and IncidentDate. IncidentDate cannot be null, but ConvictionDate
    /// can, and DMVPoints and Points are separate ints.
    /// </summary>
    public interface IViolation
    {
        int ViolationId { get; set; }
        int DriverId { get; set; }
        int SourceId { get; set; }
        DateTime IncidentDate { get; set; }
        DateTime? ConvictionDate { get; set; }
        int DMVPoints { get; set; }
        int SeverityId { get; set; }
        bool CausedBI { get; set; }
        bool FaultChallenged { get; set; }
        bool CanChallenge { get; set; }
        bool IsDeleted { get; set; }
        DateTime DateAdded { get; set; }
        DateTime LastModified { get; set; }
        string Uuid { get; set; }
        int ViolationListId { get; set; }
        string Code { get; set; }
        int PercentAtFault { get; set; }
        int Points { get; set; }
        int ViolationNumber { get; set; }
    }
}
