using System;
using System.Data;

namespace CysaRio.Framework.Providers
{
    public interface IQuoteDataProvder
    {
        void BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();
        int InsertAdditionalDriverViolation(int DriverId, int SourceId, DateTime IncidentDate, DateTime? ConvictionDate, bool IsDeleted,int ViolationListId);
        int InsertVehicleSymbol(int vehicleId, int vehicleSymbolTypeId, string value, bool isDeleted);
        DataTable SelectAdditionalDriverViolationsByDriverId(int DriverId);
        DataTable SelectAdditionalDriversByQuoteId(int QuoteId);
        DataTable SelectQuoteById(int quoteId);
        DataTable SelectQuoteByRequestId(string requestId);
        DataTable SelectVehicleSymbolsByVehicleId(int vehicleId, bool showDeleted);
        void UpdateAdditionalDriver(int DriverId, int QuoteId, string FirstName, string LastName, string Action, string Match, bool IsDeleted, DateTime? DateOfBirth);
        void UpdateAdditionalDriverViolation(int ViolationId, int DriverId, int SourceId, DateTime IncidentDate, DateTime? ConvictionDate, bool IsDeleted, int ViolationListId);
        void UpdateVehicleSymbol(int vehicleSymbolId, int vehicleSymbolTypeId, int vehicleId, string value, bool isDeleted);
    }

    public interface IAgencyProvider
    {
        int GetDefaultProducer(string code);
        int GetNextAvailableCode(int startingCode = 0);
        int InsertAgency(string displayName, string uuid, string agencyCode, int regionId, int agencyStatusId, int businessTypeId, string licenseNumber, string taxId, System.DateTime? eAndOExpirationDate, string trustAccountNumber, string trustRoutingNumber, string commissionAccountNumber, string commissionRoutingNumber, System.DateTimeOffset? dateAppointed, bool isDeleted, bool isEnabled, string DbaName, string PrimaryContactName, string Email, int authorityProfileId);
        int InsertAgencyOffice(int agencyId, string officeName, string officeCode, string primaryContact, string primaryContactEmail, string officeAddress1, string officeAddress2, string officeCity, string officeState, string officeZipCode, string officePhone, string officeFax, string mailingAddress1, string mailingAddress2, string mailingCity, string mailingState, string mailingZipCode, bool isDeleted, bool isEnabled, int locationNumber, int statusId, int regionId, string officeCounty, string mailingZipFour, string mailingCounty, double mailingLatitude, double mailingLongitude, string mailingPhoneNumber, string mailingFaxNumber, double officeLatitude, double officeLongitude, string officeZipFour, string uuid, bool inheritAgencyCode, bool isDefault, int authorityProfileId);
        int InsertProducer(int agencyId, int officeId, int authorityProfileId, string producerCode, string cellPhone, string officePhone, string email, bool isEnabled, bool isDeleted, string login, string password, int statusId, string firstName, string lastName, string uuid, string displayName, bool inheritAgencyCode, bool isDefault);
        DataTable SearchProducers(string producerCode, string officeLocationCode, string agencyCode, string agencyName, string region, string producerName, int statusId);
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
        int InsertESignature(int quoteId, string key, string signature, string ipAddress, DateTimeOffset signedOn);
    }

    public interface ISettingsProvider
    {
        string GetSetting(string key);
    }

    public interface ILookupDataProvder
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
        DataTable Search(int quoteId, DateTime quoteStarted, string firstName, string lastName, string producerCode, bool isEndorsement, int fromDate);
    }

    public interface IReportHistoryProvider
    {
        int InsertReportHistory(int quoteId, int reportTypeId, string reportData);
        string SelectReportData(int reportHistoryId);
    }
}
