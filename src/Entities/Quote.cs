/*
 * Aggregates everything a quote or policy transaction carries: identifiers, dates, agency and
 * policy references, the chosen payment plan, and lists of drivers, vehicles, coverages, flags,
 * questions and other child records. The constructor fills most lists so callers can add to them
 * at once. ExpirationDate derives the end of the term from EffectiveDate and Term, and
 * TotalPremium sums the coverage premiums on the vehicles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class Quote : IQuote
    {
        /// <summary>
        /// Documents is not created here and stays null until set; every other list property starts
        /// empty. The setters are public, so a caller can still replace any list with null.
        /// </summary>
        public Quote()
        {
            Coverages = new List<ICoverage>();
            Drivers = new List<IDriver>();
            Insureds = new List<IInsured>();
            Locations = new List<ILocation>();
            Modifiers = new List<IModifier>();
            UnderwritingFlags = new List<IUnderwritingFlag>();
            UnderwritingQuestions = new List<IUnderwritingQuestion>();
            Vehicles = new List<IVehicle>();
            Claims = new List<IClaim>();
            Reports = new List<IThirdPartyReport>();
            MetaData = new List<IMetaData>();
            Attachments = new List<IAttachment>();
            Validations = new List<IValidation>();
            PossibleAdditionalDrivers = new List<IAdditionalDriver>();
        }

        public virtual int QuoteId { get; set; }
        public virtual int QuoteTypeId { get; set; }
        public virtual string BinderNumber { get; set; }
        public virtual int QuoteStatusId { get; set; }
        public virtual DateTimeOffset EffectiveDate { get; set; }
        public virtual DateTimeOffset TransactionEffectiveDate { get; set; }
        public virtual int WorkflowId { get; set; }
        public virtual int ProgramId { get; set; }
        public virtual int ProgramVersionId { get; set; }
        public virtual int Term { get; set; }        
        public virtual string InputBy { get; set; }
        public virtual int DocumentOptionId { get; set; }
        public virtual int GaragingAddress { get; set; }
        public virtual int MailingAddress { get; set; }
        public virtual bool IsMotorClub { get; set; }        
        public virtual string RemoteAddress { get; set; }
        public virtual System.Int32 PaymentLogId { get; set; }
        public virtual int AgencyId { get; set; }
        public virtual string RequestId { get; set; }
        public virtual bool OptIn { get; set; }
        public virtual DateTimeOffset? DateSubmitted { get; set; }
        public virtual int AgentId { get; set; }
        public virtual string ProducerCode { get; set; }
        public virtual string PolicyNumber { get; set; }
        public virtual int PolicyId { get; set; }
        public virtual int PolicyStatusId { get; set; }
        public virtual int RenewalNumber { get; set; }
        public virtual string TransactionReason { get; set; }
        public virtual int EndorsementDraftId { get; set; }
        public virtual int DiamondPolicyId { get; set; }        
        public virtual bool IsRated { get; set; }
        public virtual string AgencyCode { get; set; }
        public virtual string AgencyOfficeCode { get; set; }
        public virtual DateTimeOffset CancelDate { get; set; }        
        public virtual DateTimeOffset PolicyExpirationDate { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }
        public virtual IPaymentPlan PaymentPlan { get; set; }
        public virtual IBankAccount EFTBankAccount { get; set; }
        public virtual IPriorInsurance PriorInsurance { get; set; }

        public virtual int DiamondImageStatus { get; set; }



        /// <summary>
        /// These quote-level coverages are separate from each vehicle's Coverages, and TotalPremium
        /// reads only the vehicle ones.
        /// </summary>
        public virtual List<ICoverage> Coverages { get; set; }
        public virtual List<IDriver> Drivers { get; set; }
        public virtual List<IInsured> Insureds { get; set; }
        public virtual List<ILocation> Locations { get; set; }
        public virtual List<IModifier> Modifiers { get; set; }
        public virtual List<IUnderwritingFlag> UnderwritingFlags { get; set; }
        public virtual List<IUnderwritingQuestion> UnderwritingQuestions { get; set; }
        public virtual List<IVehicle> Vehicles { get; set; }
        public virtual List<IClaim> Claims { get; set; }
        public virtual List<IThirdPartyReport> Reports { get; set; }
        public virtual List<IDocument> Documents { get; set; }
        public virtual List<IMetaData> MetaData { get; set; }
        public virtual List<IAttachment> Attachments { get; set; }
        public virtual List<IValidation> Validations { get; set; }        

        /// <summary>
        /// Takes the date part of EffectiveDate, adds Term months and steps back one day, so a
        /// 6-month term starting on the 15th ends on the 14th six months later. AddMonths clamps to
        /// the month's end, so a start on the 31st that lands in a 30-day month gives the 30th,
        /// then the 29th. The time of day is dropped. The DateTime result is converted implicitly,
        /// so it takes the local machine's offset rather than EffectiveDate's.
        /// </summary>
        public virtual DateTimeOffset ExpirationDate()
        {
            return EffectiveDate.Date.AddMonths(Term).AddDays(-1);
        }

        /// <summary>
        /// Returns zero only when Vehicles is null; a non-deleted vehicle whose Coverages is null
        /// throws. Example: vehicle A has a live 100 coverage and a deleted 30 coverage, and
        /// vehicle B has a live 50 coverage, which gives 150. A deleted vehicle adds nothing.
        /// </summary>
        public virtual decimal TotalPremium()
        {
            if (Vehicles == null) { return decimal.Zero; }
            return Vehicles.Where(x => !x.IsDeleted).Sum(X => X.Coverages.Where(C => !C.IsDeleted).Sum(C => C.Premium));
        }

        public virtual int DiamondId { get; set; }
        public virtual int DiamondPolicyImageNumber { get; set; }
        public virtual int DiamondVersionId { get; set; }
        /// <summary>
        /// PermissiveUse and PossibleAdditionalDrivers are not virtual, unlike most properties
        /// above.
        /// </summary>
        public bool PermissiveUse { get; set; }
        public List<IAdditionalDriver> PossibleAdditionalDrivers { get; set; }
    }
}
