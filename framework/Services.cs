/*
 * Declares the service contracts that the rest of the program calls through. The quote, agency and
 * e-signature services share one shape: each operation takes an IServiceRequest and returns an
 * IServiceResponse, so what a call needs and returns is carried inside those objects. The lookup
 * service returns reference data as dynamic or object values, fetched by numeric id or by code,
 * and most of it is scoped to a program id. The settings service reads one typed value for a
 * string key.
 */
using System.Collections.Generic;

namespace CysaRio.Framework.Services
{
    /// <summary>
    /// Quote operations: starting, reading in full or in part, saving and searching quotes, all
    /// through the request/response pair.
    /// </summary>
    public interface IQuoteService
    {
        IServiceResponse BeginQuote(IServiceRequest request);
        IServiceResponse ReturnFullQuote(IServiceRequest request);
        IServiceResponse ReturnQuote(IServiceRequest request);
        IServiceResponse SaveQuote(IServiceRequest request);
        IServiceResponse SearchQuotes(IServiceRequest request);
    }

    /// <summary>
    /// Agency-side operations for agencies, their offices and producers; the by-agency and
    /// by-office selects list the producers or offices under a parent record.
    /// </summary>
    public interface IAgencyService
    {
        IServiceResponse GetDefaultProducer(IServiceRequest request);
        IServiceResponse SaveAgency(IServiceRequest request);
        IServiceResponse SaveAgencyOffice(IServiceRequest request);
        IServiceResponse SaveProducer(IServiceRequest request);
        IServiceResponse SearchProducers(IServiceRequest request);
        IServiceResponse SelectAgency(IServiceRequest request);
        IServiceResponse SelectAgencyOffice(IServiceRequest request);
        IServiceResponse SelectAgencyOfficesByAgencyId(IServiceRequest request);
        IServiceResponse SelectProducer(IServiceRequest request);
        IServiceResponse SelectProducersByAgencyId(IServiceRequest request);
        IServiceResponse SelectProducersByOfficeId(IServiceRequest request);
    }

    /// <summary>
    /// Reference-data lookups. Results are dynamic or object, so callers only learn member names
    /// and types at run time, and a misspelt member fails when it is used rather than at compile
    /// time.
    /// </summary>
    public interface ILookupService
    {
        /// <summary>
        /// Most lookups come as a pair of overloads, one keyed by integer id and one by string
        /// code, plus a plural method that lists every entry for the program.
        /// </summary>
        dynamic GetAdditionalInterestType(string code, int programId);
        dynamic GetAdditionalInterestType(int id, int programId);
        List<dynamic> GetAdditionalInterestTypes(int programId);
        object GetBodyType(int id, int programId);
        object GetBodyType(string code, int programId);
        List<dynamic> GetBodyTypes(int programId);
        /// <summary>
        /// Carriers, MVR status types, programs, program versions, regions, report data and the
        /// FSC, ITC and ISO mappings take no program id, so they are shared across programs.
        /// </summary>
        object GetCarrier(int id);
        object GetCarrier(string code);
        List<object> GetCarriers();
        object GetCoverageCode(int id, int programId);
        object GetCoverageCode(string code, int programId);
        List<object> GetCoverageCodes(int programId);
        object GetCoverageLimit(int id, int programId);
        List<object> GetCoverageLimits(int programId);
        List<dynamic> GetDocumentOptions(int programId);
        dynamic GetDocumentOptions(int id, int programId);
        dynamic GetDocumentOptions(string code, int programId);
        /// <summary>
        /// Mappings are looked up by a description and a state together, rather than by id or code.
        /// </summary>
        dynamic GetFSCMapping(string itcDescription, string state);
        List<dynamic> GetFSCMappings();
        List<dynamic> GetISOBodyStyleMappings();
        dynamic GetITCMapping(string itcDescription, string state);
        List<dynamic> GetITCMappings();
        object GetInsuredRelationship(int id, int programId);
        object GetInsuredRelationship(string code, int programId);
        List<object> GetInsuredRelationships(int programId);
        dynamic GetInsuredType(int id, int programId);
        dynamic GetInsuredType(string code, int programId);
        List<object> GetInsuredTypes(int programId);
        dynamic GetLicenseStatus(int id, int programId);
        dynamic GetLicenseStatus(string code, int programId);
        List<dynamic> GetLicenseStatuses(int programId);
        dynamic GetLicenseType(int id, int programId);
        dynamic GetLicenseType(string code, int programId);
        List<dynamic> GetLicenseTypes(int programId);
        dynamic GetMVRStatusType(int id);
        dynamic GetMVRStatusType(string code);
        List<dynamic> GetMVRStatusTypes();
        dynamic GetMaritalStatus(int id, int programId);
        dynamic GetMaritalStatus(string code, int programId);
        List<dynamic> GetMaritalStatuses(int programId);
        dynamic GetModifierType(int id, int programId);
        dynamic GetModifierType(string code, int programId);
        List<dynamic> GetModifierTypes(int programId);
        dynamic GetOccupationalStatus(int id, int programId);
        dynamic GetOccupationalStatus(string code, int programId);
        List<dynamic> GetOccupationalStatuses(int programId);
        List<dynamic> GetOwnershipTypes(int programId);
        dynamic GetPaymentPlan(int id, int programId);
        dynamic GetPaymentPlan(string code, int programId);
        List<dynamic> GetPaymentPlans(int programId);
        dynamic GetPerformanceType(int id, int programId);
        dynamic GetPerformanceType(string code, int programId);
        List<dynamic> GetPerformanceTypes(int programId);
        dynamic GetPolicyImageStatus(int id, int programId);
        dynamic GetPolicyImageStatus(string code, int programId);
        /// <summary>
        /// In C# a default parameter value is taken from the static type at the call site. The 0
        /// here applies only to calls made through this interface; calls made through a class
        /// variable use that class's own default.
        /// </summary>
        List<dynamic> GetPolicyImageStatuses(int programId = 0);
        dynamic GetPolicyStatus(int id, int programId);
        dynamic GetPolicyStatus(string code, int programId);
        List<dynamic> GetPolicyStatuses(int programId);
        dynamic GetPrimaryUseType(int id, int programId);
        dynamic GetPrimaryUseType(string code, int programId);
        List<dynamic> GetPrimaryUseTypes(int programId);
        dynamic GetProgram(int id);
        dynamic GetProgram(string code);
        dynamic GetProgramVersion(int id);
        dynamic GetProgramVersion(string code);
        List<dynamic> GetProgramVersions();
        List<dynamic> GetPrograms();
        /// <summary>
        /// Quote scope and region have an id lookup only, with no code overload.
        /// </summary>
        object GetQuoteScope(int scopeId);
        object GetRegion(int regionId);
        List<dynamic> GetRegions();
        dynamic GetReportSource(int id);
        dynamic GetReportSource(string code);
        List<dynamic> GetReportSources();
        dynamic GetReportStatus(int id);
        dynamic GetReportStatus(string code);
        List<dynamic> GetReportStatuses();
        dynamic GetReportType(int id);
        dynamic GetReportType(string code);
        List<dynamic> GetReportTypes();
        dynamic GetRestraintType(int id, int programId);
        List<dynamic> GetRestraintTypes(int programId);
        dynamic GetUnderwritingQuestion(int id, int programId);
        dynamic GetUnderwritingQuestion(string code, int programId);
        List<dynamic> GetUnderwritingQuestions(int programId);
        List<dynamic> GetViolationRuleProperties(int programId);
        List<dynamic> GetViolations(int programId);
    }

    /// <summary>
    /// Typed settings access.
    /// </summary>
    public interface ISettingsService
    {
        /// <summary>
        /// The caller chooses T. How a stored value becomes T, and what happens when the key is
        /// absent, is up to the implementation.
        /// </summary>
        T GetSetting<T>(string key);
    }

    /// <summary>
    /// E-signature reads and inserts, in the same request/response shape as the other services.
    /// </summary>
    public interface IESignatureService
    {
        IServiceResponse GetSignatures(IServiceRequest request);
        IServiceResponse InsertESignature(IServiceRequest request);
    }
}
