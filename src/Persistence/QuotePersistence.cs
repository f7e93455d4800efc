using System.Collections.Generic;
using System.Linq;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Providers;
using CysaRio.Helpers;
using CysaRio.Helpers.Encryption;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        /// <summary>
        /// Backing field for Layer, filled on first access.
        /// </summary>
        protected IQuoteDataProvider _layer;

        /// <summary>
        /// Fixed cache key and minute count handed to AbstractPersistence through these overrides.
        /// </summary>
        public override string CacheKey => "943DF69F-D1CA-4C9C-A1A6-974473FA37B9";

        public override int Minutes => 15;

        /// <summary>
        /// Resolved through Locator on the first read and reused for the life of this instance.
        /// </summary>
        public virtual IQuoteDataProvider Layer
        {
            get
            {
                if (_layer == null) _layer = Locator.GetService<IQuoteDataProvider>();
                return _layer;
            }
        }

        /// <summary>
        /// decodes using the standard encoding
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        protected string Decode(string input)
        {
            // Null or empty input returns empty without fetching the key, so empty values
            // round-trip even when Quote.Ekey is not set.
            if (string.IsNullOrEmpty(input)) return string.Empty;
            var key = EncryptionKey();
            return DbEncryption.Decrypt(input, key);
        }

        /// <summary>
        /// encodes the string using the stanard encoding
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        protected string Encode(string input)
        {
            // Mirror of Decode: empty or null input is stored as empty text, never as ciphertext.
            if (!string.IsNullOrEmpty(input))
            {
                return DbEncryption.Encrypt(input, EncryptionKey());
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Read from settings on every call and not cached. A missing or empty setting throws
        /// PersistenceException, which makes every non-empty Encode or Decode fail.
        /// </summary>
        protected string EncryptionKey()
        {
            //add encryption key from the db
            var key = ServiceLocator.Instance().GetService<ISettingPersistence>().GetSetting<string>("Quote.Ekey");
            if (string.IsNullOrEmpty(key))
            {
                throw new PersistenceException("The Quote.Ekey setting is missing");
            }
            return key;
        }

        /// <summary>
        /// Loads a quote and its child collections. A non-empty requestId wins; otherwise quoteId
        /// is used. It throws PersistenceException when nothing matches. The listed collections are
        /// reset to empty lists first, so a query that returns nothing leaves an empty list rather
        /// than null.
        /// </summary>
        protected virtual IQuote GetQuote(string requestId, int quoteId)
        {
            IQuote q = null;
            if (!string.IsNullOrEmpty(requestId)) q = SelectQuoteByRequestId(requestId);
            else q = SelectQuoteById(quoteId);
            if (q == null) throw new PersistenceException("Quote Not Found");
            q.Insureds = new List<IInsured>();
            q.Locations = new List<ILocation>();
            q.Coverages = new List<ICoverage>();
            q.Drivers = new List<IDriver>();
            q.Modifiers = new List<IModifier>();
            q.UnderwritingFlags = new List<IUnderwritingFlag>();
            q.Vehicles = new List<IVehicle>();
            q.UnderwritingQuestions = new List<IUnderwritingQuestion>();
            q.Claims = new List<IClaim>();
            q.Reports = new List<IThirdPartyReport>();
            q.MetaData = new List<IMetaData>();
            q.Documents = new List<IDocument>();
            q.Attachments = new List<IAttachment>();
            q.Validations = new List<IValidation>();


            //some times for nation builder we only have the request id
            if (quoteId == 0) quoteId = q.QuoteId;

            //get things related to the quote
            var plan = this.SelectPaymentPlanByQuoteId(quoteId);
            // Installments and fees hang off PaymentPlanId, not quoteId. Fees are attached only
            // when installments exist.
            if (plan != null)
            {
                //add the installments
                var installments = this.SelectInstallmentsByPaymentPlanId(plan.PaymentPlanId);
                if (!installments.IsNullOrEmpty())
                {
                    //add the fees
                    var fees = this.SelectFeesByPaymentPlanId(plan.PaymentPlanId);
                    if (!fees.IsNullOrEmpty())
                    {
                        //add the fees to the installments
                        foreach (var installment in installments)
                        {
                            // Fees are matched by InstallmentId. For fees on installments 1, 1 and
                            // 2 and installments 1, 2 and 3, the counts are 2, 1 and 0. If no fees
                            // exist at all, this loop is skipped and Fees keeps whatever each
                            // installment already held.
                            installment.Fees = fees.Where(f => f.InstallmentId == installment.InstallmentId).ToList();
                        }
                        //add the fees to the installments
                    }
                    //add the fees

                    //add the installments to the payment plan
                    plan.Installments = installments;
                }
                //add the installments

                //add the payment plan to the quote
                q.PaymentPlan = plan;
            }
            //add the payment plan

            //add the eft
            var eft = SelectEFTAccountByQuoteId(quoteId);
            // Only the first account is kept. A non-null but empty result sets EFTBankAccount to
            // null.
            if(eft != null)
            {
               q.EFTBankAccount =  eft.FirstOrDefault();
            }


            //add the insureds
            var insureds = SelectInsuredsByQuoteId(quoteId);
            // Results are appended to the lists reset above. Null or empty results leave them
            // empty.
            if (!insureds.IsNullOrEmpty()) q.Insureds.AddRange(insureds);
            //add the insureds

            //add teh locations
            var locations = SelectLocationsByQuoteId(quoteId);
            if (!locations.IsNullOrEmpty()) q.Locations.AddRange(locations);
            //add the locations

            //add the coverages
            var coverages = this.SelectCoveragesByQuoteId(quoteId);
            if (!coverages.IsNullOrEmpty()) q.Coverages.AddRange(coverages);
            //add the coverages
            //add the driers
            var drivers = this.SelectDriversByQuoteId(quoteId);
            if (!drivers.IsNullOrEmpty()) q.Drivers.AddRange(drivers);
            //add the drivers

            //add the modifiers
            var modifiers = this.SelectModifiersByQuoteId(quoteId);
            if (!modifiers.IsNullOrEmpty()) q.Modifiers.AddRange(modifiers);
            //add the modifiers

            //add the flags
            var flags = this.SelectUnderwritingFlagsByQuoteId(quoteId);
            if (!flags.IsNullOrEmpty()) q.UnderwritingFlags.AddRange(flags);
            //add the flags

            //vehicles
            var vehicles = this.SelectVehiclesByQuoteId(quoteId);
            if (!vehicles.IsNullOrEmpty()) q.Vehicles.AddRange(vehicles);

            //underwriters
            var underwritersQuestions = this.SelectUnderwritingQuestionsByQuoteId(quoteId);
            if (!underwritersQuestions.IsNullOrEmpty()) q.UnderwritingQuestions.AddRange(underwritersQuestions);

            //claims
            var claims = this.SelectClaimsByQuoteId(quoteId);
            if (!claims.IsNullOrEmpty()) q.Claims.AddRange(claims);

            //reports
            var reports = this.SelectThirdPartyReportsByQuoteId(quoteId);
            if (!reports.IsNullOrEmpty()) q.Reports.AddRange(reports);

            //prior insurance
            var priorInsurance = this.SelectPriorInsuranceByQuoteId(quoteId);
            // Assigned only when found. Otherwise PriorInsurance keeps whatever the quote row
            // builder set.
            if (priorInsurance != null) q.PriorInsurance = priorInsurance;

            //policyMetaData
            var metaData = this.SelectPolicyMetaDataByQuoteId(quoteId);
            if (!metaData.IsNullOrEmpty()) q.MetaData.AddRange(metaData);
            //add the meta data

            //documents
            var documents = this.SelectDocumentsByPolicyId(quoteId);
            if (!documents.IsNullOrEmpty()) q.Documents.AddRange(documents);
            //add the data

            //attachments
            var attachments = this.SelectPolicyAttachmentsByQuoteId(quoteId);
            if (!attachments.IsNullOrEmpty()) q.Attachments.AddRange(attachments);
            //add the attachments

            //add possible additional drivers
            var pads = SelectAdditionalDriverByQuoteId(quoteId);
            if (!pads.IsNullOrEmpty())
            {
                //add the violations to each additional driver
                foreach (var pad in pads)
                {
                    // The driver builder may leave Violations null, so it is initialised before
                    // AddRange.
                    if (pad.Violations == null)
                        pad.Violations = new List<IViolation>();

                    // One violation query per additional driver, so N drivers cost N extra calls.
                    var padViolations = SelectAdditionalDriversViolationByDriverId(pad.AdditionalDriverId);
                    if (!padViolations.IsNullOrEmpty()) pad.Violations.AddRange(padViolations);
                }

            }
            if (!pads.IsNullOrEmpty()) q.PossibleAdditionalDrivers.AddRange(pads);
            //add possible additional drivers
            //add the validations
            var validations = this.SelectValidationsByQuoteId(quoteId);
            if (!validations.IsNullOrEmpty()) q.Validations.AddRange(validations);
            //add the validations

            return q;
        }

        /// <summary>
        /// Same load as GetQuote(string, int), step for step, except that drivers and vehicles are
        /// requested with a second argument of true. Keep the two in step when a collection is
        /// added.
        /// </summary>
        protected virtual IQuote GetFullQuote(string requestId, int quoteId)
        {
            IQuote q = null;
            if (!string.IsNullOrEmpty(requestId)) q = SelectQuoteByRequestId(requestId);
            else q = SelectQuoteById(quoteId);
            if (q == null) throw new PersistenceException("Quote Not Found");
            q.Insureds = new List<IInsured>();
            q.Locations = new List<ILocation>();
            q.Coverages = new List<ICoverage>();
            q.Drivers = new List<IDriver>();
            q.Modifiers = new List<IModifier>();
            q.UnderwritingFlags = new List<IUnderwritingFlag>();
            q.Vehicles = new List<IVehicle>();
            q.UnderwritingQuestions = new List<IUnderwritingQuestion>();
            q.Claims = new List<IClaim>();
            q.Reports = new List<IThirdPartyReport>();
            q.MetaData = new List<IMetaData>();
            q.Documents = new List<IDocument>();
            q.Attachments = new List<IAttachment>();
            q.Validations = new List<IValidation>();


            //some times for nation builder we only have the request id
            if (quoteId == 0) quoteId = q.QuoteId;

            //get things related to the quote
            var plan = this.SelectPaymentPlanByQuoteId(quoteId);
            if (plan != null)
            {
                //add the installments
                var installments = this.SelectInstallmentsByPaymentPlanId(plan.PaymentPlanId);
                if (!installments.IsNullOrEmpty())
                {
                    //add the fees
                    var fees = this.SelectFeesByPaymentPlanId(plan.PaymentPlanId);
                    if (!fees.IsNullOrEmpty())
                    {
                        //add the fees to the installments
                        foreach (var installment in installments)
                        {
                            installment.Fees = fees.Where(f => f.InstallmentId == installment.InstallmentId).ToList();
                        }
                        //add the fees to the installments
                    }
                    //add the fees

                    //add the installments to the payment plan
                    plan.Installments = installments;
                }
                //add the installments

                //add the payment plan to the quote
                q.PaymentPlan = plan;
            }
            //add the payment plan

            //add the eft
            var eft = SelectEFTAccountByQuoteId(quoteId);
            if (eft != null)
            {
                q.EFTBankAccount = eft.FirstOrDefault();
            }


            //add the insureds
            var insureds = SelectInsuredsByQuoteId(quoteId);
            if (!insureds.IsNullOrEmpty()) q.Insureds.AddRange(insureds);
            //add the insureds

            //add teh locations
            var locations = SelectLocationsByQuoteId(quoteId);
            if (!locations.IsNullOrEmpty()) q.Locations.AddRange(locations);
            //add the locations

            //add the coverages
            var coverages = this.SelectCoveragesByQuoteId(quoteId);
            if (!coverages.IsNullOrEmpty()) q.Coverages.AddRange(coverages);
            //add the coverages
            //add the driers
            var drivers = this.SelectDriversByQuoteId(quoteId, true);
            // The true argument on the drivers query above is one of only two differences from
            // GetQuote. The other is the vehicles query below.
            if (!drivers.IsNullOrEmpty()) q.Drivers.AddRange(drivers);
            //add the drivers

            //add the modifiers
            var modifiers = this.SelectModifiersByQuoteId(quoteId);
            if (!modifiers.IsNullOrEmpty()) q.Modifiers.AddRange(modifiers);
            //add the modifiers

            //add the flags
            var flags = this.SelectUnderwritingFlagsByQuoteId(quoteId);
            if (!flags.IsNullOrEmpty()) q.UnderwritingFlags.AddRange(flags);
            //add the flags

            //vehicles
            var vehicles = this.SelectVehiclesByQuoteId(quoteId, true);
            if (!vehicles.IsNullOrEmpty()) q.Vehicles.AddRange(vehicles);

            //underwriters
            var underwritersQuestions = this.SelectUnderwritingQuestionsByQuoteId(quoteId);
            if (!underwritersQuestions.IsNullOrEmpty()) q.UnderwritingQuestions.AddRange(underwritersQuestions);

            //claims
            var claims = this.SelectClaimsByQuoteId(quoteId);
            if (!claims.IsNullOrEmpty()) q.Claims.AddRange(claims);

            //reports
            var reports = this.SelectThirdPartyReportsByQuoteId(quoteId);
            if (!reports.IsNullOrEmpty()) q.Reports.AddRange(reports);

            //prior insurance
            var priorInsurance = this.SelectPriorInsuranceByQuoteId(quoteId);
            if (priorInsurance != null) q.PriorInsurance = priorInsurance;

            //policyMetaData
            var metaData = this.SelectPolicyMetaDataByQuoteId(quoteId);
            if (!metaData.IsNullOrEmpty()) q.MetaData.AddRange(metaData);
            //add the meta data

            //documents
            var documents = this.SelectDocumentsByPolicyId(quoteId);
            if (!documents.IsNullOrEmpty()) q.Documents.AddRange(documents);
            //add the data

            //attachments
            var attachments = this.SelectPolicyAttachmentsByQuoteId(quoteId);
            if (!attachments.IsNullOrEmpty()) q.Attachments.AddRange(attachments);
            //add the attachments

            //add possible additional drivers
            var pads = SelectAdditionalDriverByQuoteId(quoteId);
            if (!pads.IsNullOrEmpty())
            {
                //add the violations to each additional driver
                foreach (var pad in pads)
                {
                    if (pad.Violations == null)
                        pad.Violations = new List<IViolation>();

                    var padViolations = SelectAdditionalDriversViolationByDriverId(pad.AdditionalDriverId);
                    if (!padViolations.IsNullOrEmpty()) pad.Violations.AddRange(padViolations);
                }

            }
            if (!pads.IsNullOrEmpty()) q.PossibleAdditionalDrivers.AddRange(pads);
            //add possible additional drivers
            //add the validations
            var validations = this.SelectValidationsByQuoteId(quoteId);
            if (!validations.IsNullOrEmpty()) q.Validations.AddRange(validations);
            //add the validations

            return q;
        }


        /// <summary>
        /// A quoteId of 0 makes the lookup go by requestId; the real id is then taken from the
        /// loaded quote. A null or empty requestId falls through to a lookup by id 0.
        /// </summary>
        public virtual IQuote GetQuote(string requestId)
        {
            return GetQuote(requestId, 0);
        }

        public virtual IQuote GetFullQuote(string requestId)
        {
            return GetFullQuote(requestId, 0);
        }


        /// <summary>
        /// The empty requestId forces the lookup by quoteId.
        /// </summary>
        public virtual IQuote GetQuote(int quoteId)
        {
            return GetQuote(string.Empty, quoteId);
        }
    }
}
