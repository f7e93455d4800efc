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
        public virtual IInstallment BuildInstallment(DataRow row)
        {
            dynamic d = row.AsDynamic();
            var o = Locator.GetService<IInstallment>();
            if (!row.IsNullOrMissing("InstallmentId")) o.InstallmentId = (int)d.InstallmentId;
            if (!row.IsNullOrMissing("PaymentPlanId")) o.PaymentPlanId = (int)d.PaymentPlanId;
            if (!row.IsNullOrMissing("Number")) o.Number = (int)d.Number;
            if (!row.IsNullOrMissing("DueDate")) o.DueDate = (DateTime)d.DueDate;
            if (!row.IsNullOrMissing("ChargedPremium")) o.ChargedPremium = (decimal)d.ChargedPremium;
            if (!row.IsNullOrMissing("Paid")) o.Paid = (decimal)d.Paid;
            if (!row.IsNullOrMissing("IsDeleted")) o.IsDeleted = (bool)d.IsDeleted;
            if (!row.IsNullOrMissing("DateAdded")) o.DateAdded = (DateTime)d.DateAdded;
            if (!row.IsNullOrMissing("LastModified")) o.LastModified = (DateTime)d.LastModified;
            return o;
        }

        public virtual IUnderwritingFlag BuildUnderwritingFlag(DataRow row)
        {
            dynamic d = row.AsDynamic();
            var o = Locator.GetService<IUnderwritingFlag>();
            if (!row.IsNullOrMissing("UnderwritingFlagId")) o.UnderwritingFlagId = (int)d.UnderwritingFlagId;
            if (!row.IsNullOrMissing("FlagScopeId")) o.FlagScopeId = (int)d.FlagScopeId;
            if (!row.IsNullOrMissing("FlagListId")) o.FlagListId = (int)d.FlagListId;
            if (!row.IsNullOrMissing("FlagReference")) o.FlagReference = (int)d.FlagReference;
            if (!row.IsNullOrMissing("QuoteId")) o.QuoteId = (int)d.QuoteId;
            if (!row.IsNullOrMissing("IsDeleted")) o.IsDeleted = (bool)d.IsDeleted;
            if (!row.IsNullOrMissing("IsCleared")) o.IsCleared = (bool)d.IsCleared;
            if (!row.IsNullOrMissing("ClearedBy")) o.ClearedBy = (string)d.ClearedBy;
            if (!row.IsNullOrMissing("DateCleared")) o.DateCleared = (DateTime)d.DateCleared;
            if (!row.IsNullOrMissing("HardStop")) o.HardStop = (bool)d.HardStop;
            if (!row.IsNullOrMissing("IsPrivate")) o.IsPrivate = (bool)d.IsPrivate;
            if (!row.IsNullOrMissing("FlagDescription")) o.FlagDescription = (string)d.FlagDescription;
            if (!row.IsNullOrMissing("DateAdded")) o.DateAdded = (DateTime)d.DateAdded;
            if (!row.IsNullOrMissing("LastModified")) o.LastModified = (DateTime)d.LastModified;
            return o;
        }

        public virtual void InsertQuote(IQuote q)
        {
            q.QuoteId = Layer.InsertQuote(q.QuoteTypeId, q.BinderNumber, q.QuoteStatusId, q.EffectiveDate, q.WorkflowId, q.ProgramId, q.ProgramVersionId, q.Term, q.InputBy, q.DocumentOptionId, q.GaragingAddress, q.MailingAddress, q.IsMotorClub, q.RemoteAddress, q.PaymentLogId, q.AgencyId, q.RequestId, q.OptIn, q.DateSubmitted, q.AgentId, q.ProducerCode, q.PolicyNumber, q.PolicyId, q.PolicyStatusId, q.RenewalNumber, q.TransactionEffectiveDate, q.TransactionReason, q.IsRated, q.AgencyCode, q.AgencyOfficeCode, q.DiamondPolicyImageNumber, q.DiamondVersionId, q.PermissiveUse, q.DiamondImageStatus);
        }

        public virtual void UpdateQuote(IQuote q)
        {
            Layer.UpdateQuote(q.QuoteId, q.QuoteTypeId, q.BinderNumber, q.QuoteStatusId, q.EffectiveDate, q.WorkflowId, q.ProgramId, q.ProgramVersionId, q.Term, q.InputBy, q.DocumentOptionId, q.GaragingAddress, q.MailingAddress, q.IsMotorClub, q.RemoteAddress, q.PaymentLogId, q.AgencyId, q.RequestId, q.OptIn, q.DateSubmitted, q.AgentId, q.ProducerCode, q.PolicyNumber, q.PolicyId, q.PolicyStatusId, q.RenewalNumber, q.TransactionEffectiveDate, q.TransactionReason, q.IsRated, q.AgencyCode, q.AgencyOfficeCode, q.DiamondPolicyImageNumber, q.DiamondVersionId, q.PermissiveUse, q.DiamondImageStatus);
        }

        public virtual void SavePaymentPlan(IPaymentPlan p)
        {
            if (p.PaymentPlanId == 0) p.PaymentPlanId = Layer.InsertPaymentPlan(p.QuoteId, p.PaymentPlanListId, p.DownPaymentAmount, p.MonthlyPayment, p.NumberOfPayments, p.TotalPremium, p.TotalFees, p.IsDeleted, p.IsEft, p.DownPaymentId, p.PlanDescription);
            else Layer.UpdatePaymentPlan(p.PaymentPlanId, p.QuoteId, p.PaymentPlanListId, p.DownPaymentAmount, p.MonthlyPayment, p.NumberOfPayments, p.TotalPremium, p.TotalFees, p.IsDeleted, p.IsEft, p.DownPaymentId, p.PlanDescription);
        }

        public virtual void SaveInstallment(IInstallment i)
        {
            if (i.InstallmentId == 0) i.InstallmentId = Layer.InsertInstallment(i.PaymentPlanId, i.Number, i.DueDate, i.ChargedPremium, i.Paid, i.IsDeleted);
            else Layer.UpdateInstallment(i.InstallmentId, i.PaymentPlanId, i.Number, i.DueDate, i.ChargedPremium, i.Paid, i.IsDeleted);
        }

        public virtual void SaveFee(IFee f)
        {
            if (f.FeeId == 0) f.FeeId = Layer.InsertFee(f.InstallmentId, f.IsDeleted, f.Description, f.Amount);
            else Layer.UpdateFee(f.FeeId, f.InstallmentId, f.IsDeleted, f.Description, f.Amount);
        }

        public virtual void SaveEFTAccount(IBankAccount a)
        {
            if (a.BankAccountId == 0) a.BankAccountId = Layer.InsertEFTAccount(a.QuoteId, a.NameOnAccount, a.AccountNumber, a.RoutingNumber, a.Token, a.CCLastFourDigits, a.CCExpirationDate, a.CardType);
            else Layer.UpdateEFTAccount(a.BankAccountId, a.QuoteId, a.NameOnAccount, a.AccountNumber, a.RoutingNumber, a.Token, a.CCLastFourDigits, a.CCExpirationDate, a.CardType);
        }

        public virtual void SavePolicyDocuments(IDocument d)
        {
            if (d.DocumentId == 0) d.DocumentId = Layer.InsertPolicyDocuments(d.QuoteId, d.Name, d.PrintStatus, d.Language, d.IsViewed, d.IsElectronicDocumentDisplay, d.BusinessPurpose, d.IsDeleted, d.CreatedDate, d.DiamondPolicyId, d.DiamondPolicyImageNumber, d.DiamondFormNumber);
            else Layer.UpdatePolicyDocuments(d.DocumentId, d.QuoteId, d.Name, d.PrintStatus, d.Language, d.IsViewed, d.IsElectronicDocumentDisplay, d.BusinessPurpose, d.IsDeleted, d.CreatedDate, d.DiamondPolicyId, d.DiamondPolicyImageNumber, d.DiamondFormNumber);
        }

        public virtual void SavePolicyAttachments(IAttachment a)
        {
            if (a.AttachmentId == 0) a.AttachmentId = Layer.InsertPolicyAttachments(a.QuoteId, a.FileName, a.FileSize, a.Url, a.IsDeleted);
            else Layer.UpdatePolicyAttachments(a.AttachmentId, a.QuoteId, a.FileName, a.FileSize, a.Url, a.IsDeleted);
        }

        public virtual void SaveInsured(IInsured i)
        {
            if (i.InsuredId == 0) i.InsuredId = Layer.InsertInsured(i.QuoteId, i.FirstName, i.MiddleName, i.LastName, i.Suffix, i.CellPhone, i.HomePhone, i.WorkPhone, i.WorkExtension, i.Email, i.CustomerId, i.MailingAddress, i.InsuredTypeId, i.IsDeleted, i.Uuid, Encode(i.TaxId));
            else Layer.UpdateInsured(i.InsuredId, i.QuoteId, i.FirstName, i.MiddleName, i.LastName, i.Suffix, i.CellPhone, i.HomePhone, i.WorkPhone, i.WorkExtension, i.Email, i.CustomerId, i.MailingAddress, i.InsuredTypeId, i.IsDeleted, i.Uuid, Encode(i.TaxId));
        }

        public virtual void SaveLocation(ILocation l)
        {
            if (l.LocationId == 0) l.LocationId = Layer.InsertLocation(l.LocationNumber, l.QuoteId, l.Address1, l.Address2, l.City, l.County, l.State, l.PostalCode, l.IsDeleted, l.VerifiedHash, l.Longitude, l.Latitude, l.GeoCodeHash, l.Uuid, l.VerificationOverride, l.ZipFour);
            else Layer.UpdateLocation(l.LocationId, l.LocationNumber, l.QuoteId, l.Address1, l.Address2, l.City, l.County, l.State, l.PostalCode, l.IsDeleted, l.VerifiedHash, l.Longitude, l.Latitude, l.GeoCodeHash, l.Uuid, l.VerificationOverride, l.ZipFour);
        }

        public virtual void SaveCoverage(ICoverage c)
        {
            if (c.CoverageId == 0) c.CoverageId = Layer.InsertCoverage(c.QuoteId, c.CoverageCodeId, c.CoverageScopeId, c.CoverageLimitId, c.CoverageReference, c.CoverageOptions, c.Premium, c.Calculation, c.IsDeleted, c.PremiumChange, c.InitialPremium);
            else Layer.UpdateCoverage(c.CoverageId, c.QuoteId, c.CoverageCodeId, c.CoverageScopeId, c.CoverageLimitId, c.CoverageReference, c.CoverageOptions, c.Premium, c.Calculation, c.IsDeleted, c.PremiumChange, c.InitialPremium);
        }

        public virtual void SaveModifier(IModifier m)
        {
            if (m.ModifierId == 0) m.ModifierId = Layer.InsertModifier(m.QuoteId, m.ModifierTypeId, m.ModifierScopeId, m.ModifierReference, m.IsDeleted);
            else Layer.UpdateModifier(m.ModifierId, m.QuoteId, m.ModifierTypeId, m.ModifierScopeId, m.ModifierReference, m.IsDeleted);
        }

        public virtual void SaveUnderwritingFlag(IUnderwritingFlag f)
        {
            if (f.UnderwritingFlagId == 0) f.UnderwritingFlagId = Layer.InsertUnderwritingFlag(f.FlagScopeId, f.FlagListId, f.FlagReference, f.QuoteId, f.IsDeleted, f.IsCleared, f.ClearedBy, f.DateCleared, f.HardStop, f.IsPrivate, f.FlagDescription);
            else Layer.UpdateUnderwritingFlag(f.UnderwritingFlagId, f.FlagScopeId, f.FlagListId, f.FlagReference, f.QuoteId, f.IsDeleted, f.IsCleared, f.ClearedBy, f.DateCleared, f.HardStop, f.IsPrivate, f.FlagDescription);
        }

        public virtual void SaveUnderwritingQuestion(IUnderwritingQuestion u)
        {
            if (u.UnderwritingQuestionId == 0) u.UnderwritingQuestionId = Layer.InsertUnderwritingQuestion(u.QuoteId, u.QuestionListId, u.Answer, u.Comments, u.IsDeleted, u.IsProducer);
            else Layer.UpdateUnderwritingQuestion(u.UnderwritingQuestionId, u.QuoteId, u.QuestionListId, u.Answer, u.Comments, u.IsDeleted, u.IsProducer);
        }

        public virtual void SaveThirdPartyReport(IThirdPartyReport r)
        {
            if (r.ThirdPartyReportId == 0) r.ThirdPartyReportId = Layer.InsertThirdPartyReport(r.QuoteId, r.DateOrdered, r.HistoryId, r.SourceId, r.ReportStatusId, r.IsDeleted, r.ReportTypeId);
            else Layer.UpdateThirdPartyReport(r.ThirdPartyReportId, r.QuoteId, r.DateOrdered, r.HistoryId, r.SourceId, r.ReportStatusId, r.IsDeleted, r.ReportTypeId);
        }

        public virtual void SavePriorInsurance(IPriorInsurance p)
        {
            if (p.PriorInsuranceId == 0) p.PriorInsuranceId = Layer.InsertPriorInsurance(p.QuoteId, p.IsDeleted, p.CarrierName, p.LapseDays, p.ExpirationDate, p.BiLimit, p.PdLimit);
            else Layer.UpdatePriorInsurance(p.PriorInsuranceId, p.QuoteId, p.IsDeleted, p.CarrierName, p.LapseDays, p.ExpirationDate, p.BiLimit, p.PdLimit);
        }

        public virtual void SavePolicyMetaData(IMetaData m)
        {
            if (m.MetaDataId == 0) m.MetaDataId = Layer.InsertPolicyMetaData(m.ParentId, m.IsDeleted, m.DataName, m.DataValue);
            else Layer.UpdatePolicyMetaData(m.MetaDataId, m.ParentId, m.IsDeleted, m.DataName, m.DataValue);
        }

        public virtual void SaveValidation(IValidation v)
        {
            if (v.ValidationId == 0) v.ValidationId = Layer.CreateValidation(v.QuoteId, v.Scope, v.SubjectId, v.IsApproved, v.DateApproved, v.ApprovedBy, v.RuleName, v.ErrorMessage, v.IsDeleted, v.Field);
            else Layer.UpdateValidation(v.ValidationId, v.QuoteId, v.Scope, v.SubjectId, v.IsApproved, v.DateApproved, v.ApprovedBy, v.RuleName, v.ErrorMessage, v.IsDeleted, v.Field);
        }

        public virtual IPaymentPlan SelectPaymentPlanByQuoteId(int quoteId)
        {
            return Layer.SelectPaymentPlanByQuoteId(quoteId)?.AsEnumerable().Select(BuildPaymentPlan).FirstOrDefault();
        }

        public virtual List<IInstallment> SelectInstallmentsByPaymentPlanId(int paymentPlanId)
        {
            return Layer.SelectInstallmentsByPaymentPlanId(paymentPlanId, false)?.AsEnumerable().Select(BuildInstallment).ToList();
        }

        public virtual List<IFee> SelectFeesByPaymentPlanId(int paymentPlanId)
        {
            return Layer.SelectFeesByPaymentPlanId(paymentPlanId, false)?.AsEnumerable().Select(BuildFee).ToList();
        }

        public virtual List<IBankAccount> SelectEFTAccountByQuoteId(int quoteId)
        {
            return Layer.SelectEFTAccountByQuoteId(quoteId)?.AsEnumerable().Select(BuildEFTAccount).ToList();
        }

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

        public virtual IPriorInsurance SelectPriorInsuranceByQuoteId(int quoteId)
        {
            return Layer.SelectPriorInsuranceByQuoteId(quoteId, false)?.AsEnumerable().Select(BuildPriorInsurance).FirstOrDefault();
        }

        public virtual List<IMetaData> SelectPolicyMetaDataByQuoteId(int quoteId)
        {
            return Layer.SelectPolicyMetaDataByQuoteId(quoteId, false)?.AsEnumerable().Select(BuildPolicyMetaData).ToList();
        }

        public virtual List<IDocument> SelectDocumentsByPolicyId(int policyId)
        {
            return Layer.SelectDocumentsByPolicyId(policyId, false)?.AsEnumerable().Select(BuildDocuments).ToList();
        }

        public virtual List<IAttachment> SelectPolicyAttachmentsByQuoteId(int quoteId)
        {
            return Layer.SelectPolicyAttachmentsByQuoteId(quoteId, false)?.AsEnumerable().Select(BuildAttachments).ToList();
        }

        public virtual List<IValidation> SelectValidationsByQuoteId(int quoteId)
        {
            return Layer.SelectValidationsByQuoteId(quoteId)?.AsEnumerable().Select(BuildValidation).ToList();
        }
    }
}
