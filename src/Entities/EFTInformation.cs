/*
 * Carries electronic funds transfer settings for a policy: holder names, bank, branch and routing
 * numbers, profile ids, deduction day, recurrence and prenote flags, and the policy image it
 * applies to.
 */
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class EFTInformation : IEftInformation
    {
		public string AccountHolder { get; set; }
		public bool IsRecurring { get; set; }
		public string BankAccountHolderName { get; set; }
		public string PaymentProfileId { get; set; }
		public int CustomerProfileId { get; set; }
		public bool GeneratePrenote { get; set; }
		public string BranchNumber { get; set; }
		public string BankNumber { get; set; }
		public int BillingActivityTypeId { get; set; }
		public int EftAccountId { get; set; }
		/// <summary>
		/// DeductionDay is a plain int with no range check here.
		/// </summary>
		public int DeductionDay { get; set; }
		public string AccountNumber { get; set; }
		public int PolicyImageNum { get; set; }
		public int PolicyId { get; set; }
		public string RoutingNumber { get; set; }
		public string FinancialInstitution { get; set; }
		public bool PendingNbOrRenewal { get; set; }
		public int BankAccountTypeId { get; set; }
	}
}
