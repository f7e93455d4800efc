/*
 * Declares the storage operations for quotes, agencies with their offices and producers, lookup
 * lists, e-signatures, report history and settings. Each interface lists only method signatures.
 */
using System.Collections.Generic;
using CysaRio.Framework.Entities;

namespace CysaRio.Framework.Persistence
{
    public interface IQuotePersistence
    {
        /// <summary>
        /// GetFullQuote and one GetQuote overload both look up by a request id string; the other
        /// GetQuote overload takes an int quote id.
        /// </summary>
        IQuote GetFullQuote(string requestId);
        IQuote GetQuote(string requestId);
        IQuote GetQuote(int quoteId);
        void SaveQuote(IQuote quote);
        List<IQuote> Search(IQuoteSearchRequest request);
    }

    public interface IAgencyPersistence
    {
        IProducer GetDefaultProducer(string code);
        int GetNextAvailableCode(int startingCode = 0);
        void SaveAgency(IAgency agency);
        void SaveAgencyOffice(IAgencyOffice office);
        void SaveProducer(IProducer producer);
        /// <summary>
        /// Every filter here is a string, the status included.
        /// </summary>
        List<IProducer> SearchProducers(string producerCode, string officeLocationCode, string agencyCode, string agencyName, string region, string producerName, string status);
        IAgency SelectAgency(int agencyId, string agencyCode);
        /// <summary>
        /// agencyId is nullable here, unlike the int id that comes first.
        /// </summary>
        IAgencyOffice SelectAgencyOffice(int agencyOfficeId, string agencyOfficeCode, int? agencyId);
        List<IAgencyOffice> SelectAgencyOfficesByAgencyId(int agencyId);
        /// <summary>
        /// agencyId and officeId are nullable, while producerId is a plain int.
        /// </summary>
        IProducer SelectProducer(int producerId, string producerCode, int? agencyId, int? officeId);
        List<IProducer> SelectProducersByAgencyId(int agencyId);
        List<IProducer> SelectProducersByOfficeId(int officeId);
    }

    public interface ILookupPersistence
    {
        /// <summary>
        /// Lookups return untyped dynamic rows. Most take a programId, while carriers, the mapping
        /// lists, MVR status types, program versions, programs, regions, report sources, report
        /// statuses, report types and scopes take none.
        /// </summary>
        List<dynamic> GetAdditionalInterestTypes(int programId);
        List<dynamic> GetBodyTypes(int programId);
        List<dynamic> GetCarriers();
        List<dynamic> GetCoverageCodes(int programId);
        List<dynamic> GetCoverageLimits(int programId);
        List<dynamic> GetDocumentOptions(int programId);
        List<dynamic> GetFSCMappings();
        List<dynamic> GetISOBodyStyleMappings();
        List<dynamic> GetITCMappings();
        List<dynamic> GetInsuredRelationships(int programId);
        List<dynamic> GetInsuredTypes(int programId);
        List<dynamic> GetLicenseStatuses(int programId);
        List<dynamic> GetLicenseTypes(int programId);
        List<dynamic> GetMVRStatusTypes();
        List<dynamic> GetMaritalStatuses(int programId);
        List<dynamic> GetModifierTypes(int programId);
        List<dynamic> GetOccupationalStatuses(int programId);
        List<dynamic> GetOwnershipTypes(int programId);
        List<dynamic> GetPaymentPlans(int programId);
        List<dynamic> GetPerformanceTypes(int programId);
        List<dynamic> GetPolicyImageStatuses(int programId);
        List<dynamic> GetPolicyStatuses(int programId);
        List<dynamic> GetPrimaryUseTypes(int programId);
        List<dynamic> GetProgramVersions();
        List<dynamic> GetPrograms();
        List<dynamic> GetRegions();
        List<dynamic> GetReportSources();
        List<dynamic> GetReportStatuses();
        List<dynamic> GetReportTypes();
        List<dynamic> GetRestraintTypes(int programId);
        List<dynamic> GetScopes();
        List<dynamic> GetUnderwritingQuestions(int programId);
        List<dynamic> GetViolationRuleProperties(int programId);
        List<dynamic> GetViolations(int programId);
    }

    public interface IESignaturePersistence
    {
        List<IESignature> GetSignatures(int quoteId);
        /// <summary>
        /// Returns an int.
        /// </summary>
        int InsertESignature(IESignature signature);
    }

    public interface IReportHistoryPersistence
    {
        /// <summary>
        /// Takes the report data as a string and returns an int; SelectReportHistory takes a
        /// reportHistoryId and returns a string.
        /// </summary>
        int InsertReportHistory(int quoteId, string reportData, int reportTypeId);
        string SelectReportHistory(int reportHistoryId);
    }

    public interface ISettingPersistence
    {
        /// <summary>
        /// One overload takes only the key, the other also a defaultValue of the same type T.
        /// </summary>
        T GetSetting<T>(string key);
        T GetSetting<T>(string key, T defaultValue);
    }
}
