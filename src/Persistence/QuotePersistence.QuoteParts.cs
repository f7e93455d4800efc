/*
 * Persists and reads the quote-level parts of a quote through Layer: the quote row itself, payment
 * plan, installments, fees, bank account, documents, attachments, insureds, locations, coverages,
 * modifiers, underwriting data, reports, prior insurance, metadata and validations. Most Save
 * methods insert when the id is 0 and store the generated id back; otherwise they update. The
 * quote row instead has separate Insert and Update methods. The Select methods map each returned
 * DataRow through a Build method into an entity. They return null when Layer returns no table, a
 * list for collections, or only the first row where a single entity is expected.
 */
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
        /// <summary>
        /// Maps one installment row, copying only columns that exist and are non-null. Any other
        /// field keeps the value the Locator-created instance starts with.
        /// </summary>
        public virtual IInstallment BuildInstallment(DataRow row)
        {
            dynamic d = row.AsDynamic();
            var installment = Locator.GetService<IInstallment>();
            if (!row.IsNullOrMissing("InstallmentId")) installment.InstallmentId = (int)d.InstallmentId;
            if (!row.IsNullOrMissing("PaymentPlanId")) installment.PaymentPlanId = (int)d.PaymentPlanId;
            if (!row.IsNullOrMissing("Number")) installment.Number = (int)d.Number;
            if (!row.IsNullOrMissing("DueDate")) installment.DueDate = (DateTime)d.DueDate;
            if (!row.IsNullOrMissing("ChargedPremium")) installment.ChargedPremium = (decimal)d.ChargedPremium;
            if (!row.IsNullOrMissing("Paid")) installment.Paid = (decimal)d.Paid;
            if (!row.IsNullOrMissing("IsDeleted")) installment.IsDeleted = (bool)d.IsDeleted;
            if (!row.IsNullOrMissing("DateAdded")) installment.DateAdded = (DateTime)d.DateAdded;
            if (!row.IsNullOrMissing("LastModified")) installment.LastModified = (DateTime)d.LastModified;
            return installment;
        }

        /// <summary>
        /// Maps an underwriting-flag row the same way. A flag never cleared has a null DateCleared
        /// column, so that property is simply left unassigned.
        /// </summary>
        public virtual IUnderwritingFlag BuildUnderwritingFlag(DataRow row)
        {
            dynamic d = row.AsDynamic();
            var underwritingFlag = Locator.GetService<IUnderwritingFlag>();
            if (!row.IsNullOrMissing("UnderwritingFlagId")) underwritingFlag.UnderwritingFlagId = (int)d.UnderwritingFlagId;
            if (!row.IsNullOrMissing("FlagScopeId")) underwritingFlag.FlagScopeId = (int)d.FlagScopeId;
            if (!row.IsNullOrMissing("FlagListId")) underwritingFlag.FlagListId = (int)d.FlagListId;
            if (!row.IsNullOrMissing("FlagReference")) underwritingFlag.FlagReference = (int)d.FlagReference;
            if (!row.IsNullOrMissing("QuoteId")) underwritingFlag.QuoteId = (int)d.QuoteId;
            if (!row.IsNullOrMissing("IsDeleted")) underwritingFlag.IsDeleted = (bool)d.IsDeleted;
            if (!row.IsNullOrMissing("IsCleared")) underwritingFlag.IsCleared = (bool)d.IsCleared;
            if (!row.IsNullOrMissing("ClearedBy")) underwritingFlag.ClearedBy = (string)d.ClearedBy;
            if (!row.IsNullOrMissing("DateCleared")) underwritingFlag.DateCleared = (DateTime)d.DateCleared;
            if (!row.IsNullOrMissing("HardStop")) underwritingFlag.HardStop = (bool)d.HardStop;
            if (!row.IsNullOrMissing("IsPrivate")) underwritingFlag.IsPrivate = (bool)d.IsPrivate;
            if (!row.IsNullOrMissing("FlagDescription")) underwritingFlag.FlagDescription = (string)d.FlagDescription;
            if (!row.IsNullOrMissing("DateAdded")) underwritingFlag.DateAdded = (DateTime)d.DateAdded;
            if (!row.IsNullOrMissing("LastModified")) underwritingFlag.LastModified = (DateTime)d.LastModified;
            return underwritingFlag;
        }

        /// <summary>
        /// Always inserts, whatever QuoteId currently holds, and overwrites QuoteId with the new
        /// key. Nothing beneath the quote is saved here; child entities need this id before their
        /// own saves.
        /// </summary>
        public virtual void InsertQuote(IQuote quote)
        {
            quote.QuoteId = Layer.InsertQuote(quote.QuoteTypeId, quote.BinderNumber, quote.QuoteStatusId, quote.EffectiveDate, quote.WorkflowId, quote.ProgramId, quote.ProgramVersionId, quote.Term, quote.InputBy, quote.DocumentOptionId, quote.GaragingAddress, quote.MailingAddress, quote.IsMotorClub, quote.RemoteAddress, quote.PaymentLogId, quote.AgencyId, quote.RequestId, quote.OptIn, quote.DateSubmitted, quote.AgentId, quote.ProducerCode, quote.PolicyNumber, quote.PolicyId, quote.PolicyStatusId, quote.RenewalNumber, quote.TransactionEffectiveDate, quote.TransactionReason, quote.IsRated, quote.AgencyCode, quote.AgencyOfficeCode, quote.DiamondPolicyImageNumber, quote.DiamondVersionId, quote.PermissiveUse, quote.DiamondImageStatus);
        }

        /// <summary>
        /// Writes every quote column for the existing QuoteId, with the same field list as
        /// InsertQuote. No child entities are touched.
        /// </summary>
        public virtual void UpdateQuote(IQuote quote)
        {
            Layer.UpdateQuote(quote.QuoteId, quote.QuoteTypeId, quote.BinderNumber, quote.QuoteStatusId, quote.EffectiveDate, quote.WorkflowId, quote.ProgramId, quote.ProgramVersionId, quote.Term, quote.InputBy, quote.DocumentOptionId, quote.GaragingAddress, quote.MailingAddress, quote.IsMotorClub, quote.RemoteAddress, quote.PaymentLogId, quote.AgencyId, quote.RequestId, quote.OptIn, quote.DateSubmitted, quote.AgentId, quote.ProducerCode, quote.PolicyNumber, quote.PolicyId, quote.PolicyStatusId, quote.RenewalNumber, quote.TransactionEffectiveDate, quote.TransactionReason, quote.IsRated, quote.AgencyCode, quote.AgencyOfficeCode, quote.DiamondPolicyImageNumber, quote.DiamondVersionId, quote.PermissiveUse, quote.DiamondImageStatus);
        }

        /// <summary>
        /// Insert-or-update keyed on PaymentPlanId. The plan's installments are saved separately by
        /// SaveInstallment.
        /// </summary>
        public virtual void SavePaymentPlan(IPaymentPlan paymentPlan)
        {
            if (paymentPlan.PaymentPlanId == 0) paymentPlan.PaymentPlanId = Layer.InsertPaymentPlan(paymentPlan.QuoteId, paymentPlan.PaymentPlanListId, paymentPlan.DownPaymentAmount, paymentPlan.MonthlyPayment, paymentPlan.NumberOfPayments, paymentPlan.TotalPremium, paymentPlan.TotalFees, paymentPlan.IsDeleted, paymentPlan.IsEft, paymentPlan.DownPaymentId, paymentPlan.PlanDescription);
            else Layer.UpdatePaymentPlan(paymentPlan.PaymentPlanId, paymentPlan.QuoteId, paymentPlan.PaymentPlanListId, paymentPlan.DownPaymentAmount, paymentPlan.MonthlyPayment, paymentPlan.NumberOfPayments, paymentPlan.TotalPremium, paymentPlan.TotalFees, paymentPlan.IsDeleted, paymentPlan.IsEft, paymentPlan.DownPaymentId, paymentPlan.PlanDescription);
        }

        /// <summary>
        /// Installments link to their plan through PaymentPlanId, which must be set before a new
        /// installment is saved.
        /// </summary>
        public virtual void SaveInstallment(IInstallment installment)
        {
            if (installment.InstallmentId == 0) installment.InstallmentId = Layer.InsertInstallment(installment.PaymentPlanId, installment.Number, installment.DueDate, installment.ChargedPremium, installment.Paid, installment.IsDeleted);
            else Layer.UpdateInstallment(installment.InstallmentId, installment.PaymentPlanId, installment.Number, installment.DueDate, installment.ChargedPremium, installment.Paid, installment.IsDeleted);
        }

        /// <summary>
        /// A fee is stored against an InstallmentId, with its description and amount.
        /// </summary>
        public virtual void SaveFee(IFee fee)
        {
            if (fee.FeeId == 0) fee.FeeId = Layer.InsertFee(fee.InstallmentId, fee.IsDeleted, fee.Description, fee.Amount);
            else Layer.UpdateFee(fee.FeeId, fee.InstallmentId, fee.IsDeleted, fee.Description, fee.Amount);
        }

        /// <summary>
        /// Insert-or-update of the quote's bank or card details. No deleted flag is passed on
        /// either path.
        /// </summary>
        public virtual void SaveEFTAccount(IBankAccount bankAccount)
        {
            if (bankAccount.BankAccountId == 0) bankAccount.BankAccountId = Layer.InsertEFTAccount(bankAccount.QuoteId, bankAccount.NameOnAccount, bankAccount.AccountNumber, bankAccount.RoutingNumber, bankAccount.Token, bankAccount.CCLastFourDigits, bankAccount.CCExpirationDate, bankAccount.CardType);
            else Layer.UpdateEFTAccount(bankAccount.BankAccountId, bankAccount.QuoteId, bankAccount.NameOnAccount, bankAccount.AccountNumber, bankAccount.RoutingNumber, bankAccount.Token, bankAccount.CCLastFourDigits, bankAccount.CCExpirationDate, bankAccount.CardType);
        }

        /// <summary>
        /// Document rows carry the quote id together with the policy id, image number and form
        /// number passed through as given.
        /// </summary>
        public virtual void SavePolicyDocuments(IDocument document)
        {
            if (document.DocumentId == 0) document.DocumentId = Layer.InsertPolicyDocuments(document.QuoteId, document.Name, document.PrintStatus, document.Language, document.IsViewed, document.IsElectronicDocumentDisplay, document.BusinessPurpose, document.IsDeleted, document.CreatedDate, document.DiamondPolicyId, document.DiamondPolicyImageNumber, document.DiamondFormNumber);
            else Layer.UpdatePolicyDocuments(document.DocumentId, document.QuoteId, document.Name, document.PrintStatus, document.Language, document.IsViewed, document.IsElectronicDocumentDisplay, document.BusinessPurpose, document.IsDeleted, document.CreatedDate, document.DiamondPolicyId, document.DiamondPolicyImageNumber, document.DiamondFormNumber);
        }

        /// <summary>
        /// Insert-or-update of attachment metadata (name, size, URL) for a quote.
        /// </summary>
        public virtual void SavePolicyAttachments(IAttachment attachment)
        {
            if (attachment.AttachmentId == 0) attachment.AttachmentId = Layer.InsertPolicyAttachments(attachment.QuoteId, attachment.FileName, attachment.FileSize, attachment.Url, attachment.IsDeleted);
            else Layer.UpdatePolicyAttachments(attachment.AttachmentId, attachment.QuoteId, attachment.FileName, attachment.FileSize, attachment.Url, attachment.IsDeleted);
        }

        /// <summary>
        /// TaxId passes through Encode on both insert and update. All other fields are passed as
        /// they are.
        /// </summary>
        public virtual void SaveInsured(IInsured insured)
        {
            if (insured.InsuredId == 0) insured.InsuredId = Layer.InsertInsured(insured.QuoteId, insured.FirstName, insured.MiddleName, insured.LastName, insured.Suffix, insured.CellPhone, insured.HomePhone, insured.WorkPhone, insured.WorkExtension, insured.Email, insured.CustomerId, insured.MailingAddress, insured.InsuredTypeId, insured.IsDeleted, insured.Uuid, Encode(insured.TaxId));
            else Layer.UpdateInsured(insured.InsuredId, insured.QuoteId, insured.FirstName, insured.MiddleName, insured.LastName, insured.Suffix, insured.CellPhone, insured.HomePhone, insured.WorkPhone, insured.WorkExtension, insured.Email, insured.CustomerId, insured.MailingAddress, insured.InsuredTypeId, insured.IsDeleted, insured.Uuid, Encode(insured.TaxId));
        }

        /// <summary>
        /// Locations carry a number within the quote, geocode coordinates and a verification
        /// override flag, all saved through insert-or-update.
        /// </summary>
        public virtual void SaveLocation(ILocation location)
        {
            if (location.LocationId == 0) location.LocationId = Layer.InsertLocation(location.LocationNumber, location.QuoteId, location.Address1, location.Address2, location.City, location.County, location.State, location.PostalCode, location.IsDeleted, location.VerifiedHash, location.Longitude, location.Latitude, location.GeoCodeHash, location.Uuid, location.VerificationOverride, location.ZipFour);
            else Layer.UpdateLocation(location.LocationId, location.LocationNumber, location.QuoteId, location.Address1, location.Address2, location.City, location.County, location.State, location.PostalCode, location.IsDeleted, location.VerifiedHash, location.Longitude, location.Latitude, location.GeoCodeHash, location.Uuid, location.VerificationOverride, location.ZipFour);
        }

        /// <summary>
        /// Quote-level coverage adds CoverageScopeId and CoverageReference, which the vehicle-level
        /// SaveVehicleCoverage does not pass.
        /// </summary>
        public virtual void SaveCoverage(ICoverage coverage)
        {
            if (coverage.CoverageId == 0) coverage.CoverageId = Layer.InsertCoverage(coverage.QuoteId, coverage.CoverageCodeId, coverage.CoverageScopeId, coverage.CoverageLimitId, coverage.CoverageReference, coverage.CoverageOptions, coverage.Premium, coverage.Calculation, coverage.IsDeleted, coverage.PremiumChange, coverage.InitialPremium);
            else Layer.UpdateCoverage(coverage.CoverageId, coverage.QuoteId, coverage.CoverageCodeId, coverage.CoverageScopeId, coverage.CoverageLimitId, coverage.CoverageReference, coverage.CoverageOptions, coverage.Premium, coverage.Calculation, coverage.IsDeleted, coverage.PremiumChange, coverage.InitialPremium);
        }

        /// <summary>
        /// Modifiers point at their subject through a scope id and a reference, rather than a
        /// direct foreign key.
        /// </summary>
        public virtual void SaveModifier(IModifier modifier)
        {
            if (modifier.ModifierId == 0) modifier.ModifierId = Layer.InsertModifier(modifier.QuoteId, modifier.ModifierTypeId, modifier.ModifierScopeId, modifier.ModifierReference, modifier.IsDeleted);
            else Layer.UpdateModifier(modifier.ModifierId, modifier.QuoteId, modifier.ModifierTypeId, modifier.ModifierScopeId, modifier.ModifierReference, modifier.IsDeleted);
        }

        /// <summary>
        /// Insert-or-update of a flag, including whether it is cleared, who cleared it and when,
        /// plus its hard-stop and private markers.
        /// </summary>
        public virtual void SaveUnderwritingFlag(IUnderwritingFlag underwritingFlag)
        {
            if (underwritingFlag.UnderwritingFlagId == 0) underwritingFlag.UnderwritingFlagId = Layer.InsertUnderwritingFlag(underwritingFlag.FlagScopeId, underwritingFlag.FlagListId, underwritingFlag.FlagReference, underwritingFlag.QuoteId, underwritingFlag.IsDeleted, underwritingFlag.IsCleared, underwritingFlag.ClearedBy, underwritingFlag.DateCleared, underwritingFlag.HardStop, underwritingFlag.IsPrivate, underwritingFlag.FlagDescription);
            else Layer.UpdateUnderwritingFlag(underwritingFlag.UnderwritingFlagId, underwritingFlag.FlagScopeId, underwritingFlag.FlagListId, underwritingFlag.FlagReference, underwritingFlag.QuoteId, underwritingFlag.IsDeleted, underwritingFlag.IsCleared, underwritingFlag.ClearedBy, underwritingFlag.DateCleared, underwritingFlag.HardStop, underwritingFlag.IsPrivate, underwritingFlag.FlagDescription);
        }

        /// <summary>
        /// Saves the answer and comments for one listed question on the quote.
        /// </summary>
        public virtual void SaveUnderwritingQuestion(IUnderwritingQuestion underwritingQuestion)
        {
            if (underwritingQuestion.UnderwritingQuestionId == 0) underwritingQuestion.UnderwritingQuestionId = Layer.InsertUnderwritingQuestion(underwritingQuestion.QuoteId, underwritingQuestion.QuestionListId, underwritingQuestion.Answer, underwritingQuestion.Comments, underwritingQuestion.IsDeleted, underwritingQuestion.IsProducer);
            else Layer.UpdateUnderwritingQuestion(underwritingQuestion.UnderwritingQuestionId, underwritingQuestion.QuoteId, underwritingQuestion.QuestionListId, underwritingQuestion.Answer, underwritingQuestion.Comments, underwritingQuestion.IsDeleted, underwritingQuestion.IsProducer);
        }

        /// <summary>
        /// Records when a report was ordered, its source, status and type.
        /// </summary>
        public virtual void SaveThirdPartyReport(IThirdPartyReport thirdPartyReport)
        {
            if (thirdPartyReport.ThirdPartyReportId == 0) thirdPartyReport.ThirdPartyReportId = Layer.InsertThirdPartyReport(thirdPartyReport.QuoteId, thirdPartyReport.DateOrdered, thirdPartyReport.HistoryId, thirdPartyReport.SourceId, thirdPartyReport.ReportStatusId, thirdPartyReport.IsDeleted, thirdPartyReport.ReportTypeId);
            else Layer.UpdateThirdPartyReport(thirdPartyReport.ThirdPartyReportId, thirdPartyReport.QuoteId, thirdPartyReport.DateOrdered, thirdPartyReport.HistoryId, thirdPartyReport.SourceId, thirdPartyReport.ReportStatusId, thirdPartyReport.IsDeleted, thirdPartyReport.ReportTypeId);
        }

        /// <summary>
        /// Prior insurance is one entity per quote on read, as SelectPriorInsuranceByQuoteId takes
        /// only the first row, but it is saved with the usual insert-or-update.
        /// </summary>
        public virtual void SavePriorInsurance(IPriorInsurance priorInsurance)
        {
            if (priorInsurance.PriorInsuranceId == 0) priorInsurance.PriorInsuranceId = Layer.InsertPriorInsurance(priorInsurance.QuoteId, priorInsurance.IsDeleted, priorInsurance.CarrierName, priorInsurance.LapseDays, priorInsurance.ExpirationDate, priorInsurance.BiLimit, priorInsurance.PdLimit);
            else Layer.UpdatePriorInsurance(priorInsurance.PriorInsuranceId, priorInsurance.QuoteId, priorInsurance.IsDeleted, priorInsurance.CarrierName, priorInsurance.LapseDays, priorInsurance.ExpirationDate, priorInsurance.BiLimit, priorInsurance.PdLimit);
        }

        /// <summary>
        /// Policy metadata attaches to the quote through ParentId.
        /// </summary>
        public virtual void SavePolicyMetaData(IMetaData metaData)
        {
            if (metaData.MetaDataId == 0) metaData.MetaDataId = Layer.InsertPolicyMetaData(metaData.ParentId, metaData.IsDeleted, metaData.DataName, metaData.DataValue);
            else Layer.UpdatePolicyMetaData(metaData.MetaDataId, metaData.ParentId, metaData.IsDeleted, metaData.DataName, metaData.DataValue);
        }

        /// <summary>
        /// New validations go through Layer.CreateValidation rather than an Insert call. The
        /// returned id marks later saves as updates.
        /// </summary>
        public virtual void SaveValidation(IValidation validation)
        {
            if (validation.ValidationId == 0) validation.ValidationId = Layer.CreateValidation(validation.QuoteId, validation.Scope, validation.SubjectId, validation.IsApproved, validation.DateApproved, validation.ApprovedBy, validation.RuleName, validation.ErrorMessage, validation.IsDeleted, validation.Field);
            else Layer.UpdateValidation(validation.ValidationId, validation.QuoteId, validation.Scope, validation.SubjectId, validation.IsApproved, validation.DateApproved, validation.ApprovedBy, validation.RuleName, validation.ErrorMessage, validation.IsDeleted, validation.Field);
        }

        /// <summary>
        /// Takes the first plan row only. It returns null both when Layer returns no table and when
        /// the table has no rows.
        /// </summary>
        public virtual IPaymentPlan SelectPaymentPlanByQuoteId(int quoteId)
        {
            return Layer.SelectPaymentPlanByQuoteId(quoteId)?.AsEnumerable().Select(BuildPaymentPlan).FirstOrDefault();
        }

        /// <summary>
        /// Deleted installments are excluded by the false flag.
        /// </summary>
        public virtual List<IInstallment> SelectInstallmentsByPaymentPlanId(int paymentPlanId)
        {
            return Layer.SelectInstallmentsByPaymentPlanId(paymentPlanId, false)?.AsEnumerable().Select(BuildInstallment).ToList();
        }

        /// <summary>
        /// Fees are looked up by payment plan id, even though each fee row is saved with an
        /// InstallmentId.
        /// </summary>
        public virtual List<IFee> SelectFeesByPaymentPlanId(int paymentPlanId)
        {
            return Layer.SelectFeesByPaymentPlanId(paymentPlanId, false)?.AsEnumerable().Select(BuildFee).ToList();
        }

        /// <summary>
        /// Returns a list although the name is singular. No deleted flag is sent to Layer.
        /// </summary>
        public virtual List<IBankAccount> SelectEFTAccountByQuoteId(int quoteId)
        {
            return Layer.SelectEFTAccountByQuoteId(quoteId)?.AsEnumerable().Select(BuildEFTAccount).ToList();
        }

        /// <summary>
        /// Non-deleted insureds only, as for locations, coverages, modifiers, flags, questions and
        /// reports below.
        /// </summary>
        public virtual List<IInsured> SelectInsuredsByQuoteId(int quoteId)
        {
            return Layer.SelectInsuredsByQuoteId(quoteId, false)?.AsEnumerable().Select(BuildInsured).ToList();
        }

        public virtual List<ILocation> SelectLocationsByQuoteId(int quoteId)
        {
            return Layer.SelectLocationsByQuoteId(quoteId, false)?.AsEnumerable().Select(BuildLocation).ToList();
        }

        public virtual List<ICoverage> SelectCoveragesByQuoteId(int quoteId)
        {
            return Layer.SelectCoveragesByQuoteId(quoteId, false)?.AsEnumerable().Select(BuildCoverage).ToList();
        }

        public virtual List<IModifier> SelectModifiersByQuoteId(int quoteId)
        {
            return Layer.SelectModifiersByQuoteId(quoteId, false)?.AsEnumerable().Select(BuildModifier).ToList();
        }

        public virtual List<IUnderwritingFlag> SelectUnderwritingFlagsByQuoteId(int quoteId)
        {
            return Layer.SelectUnderwritingFlagsByQuoteId(quoteId, false)?.AsEnumerable().Select(BuildUnderwritingFlag).ToList();
        }

        public virtual List<IUnderwritingQuestion> SelectUnderwritingQuestionsByQuoteId(int quoteId)
        {
            return Layer.SelectUnderwritingQuestionsByQuoteId(quoteId, false)?.AsEnumerable().Select(BuildUnderwritingQuestion).ToList();
        }

        public virtual List<IThirdPartyReport> SelectThirdPartyReportsByQuoteId(int quoteId)
        {
            return Layer.SelectThirdPartyReportsByQuoteId(quoteId, false)?.AsEnumerable().Select(BuildThirdPartyReport).ToList();
        }

        /// <summary>
        /// Only the first non-deleted prior-insurance row is returned, or null.
        /// </summary>
        public virtual IPriorInsurance SelectPriorInsuranceByQuoteId(int quoteId)
        {
            return Layer.SelectPriorInsuranceByQuoteId(quoteId, false)?.AsEnumerable().Select(BuildPriorInsurance).FirstOrDefault();
        }

        public virtual List<IMetaData> SelectPolicyMetaDataByQuoteId(int quoteId)
        {
            return Layer.SelectPolicyMetaDataByQuoteId(quoteId, false)?.AsEnumerable().Select(BuildPolicyMetaData).ToList();
        }

        /// <summary>
        /// Keyed by policy id rather than quote id, unlike the other selects here.
        /// </summary>
        public virtual List<IDocument> SelectDocumentsByPolicyId(int policyId)
        {
            return Layer.SelectDocumentsByPolicyId(policyId, false)?.AsEnumerable().Select(BuildDocuments).ToList();
        }

        public virtual List<IAttachment> SelectPolicyAttachmentsByQuoteId(int quoteId)
        {
            return Layer.SelectPolicyAttachmentsByQuoteId(quoteId, false)?.AsEnumerable().Select(BuildAttachments).ToList();
        }

        /// <summary>
        /// No deleted flag is passed, so any filtering of deleted validations happens inside the
        /// data layer.
        /// </summary>
        public virtual List<IValidation> SelectValidationsByQuoteId(int quoteId)
        {
            return Layer.SelectValidationsByQuoteId(quoteId)?.AsEnumerable().Select(BuildValidation).ToList();
        }
    }
}
