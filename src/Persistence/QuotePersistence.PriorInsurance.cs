/*
 * Turns one database row into a prior-insurance entity by copying each column it finds onto an
 * instance obtained from the service locator.
 */
using System.Data;
using CysaRio.Helpers;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;

namespace CysaRio.AlmeLio.Persistence
{
	public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
	{
		/// <summary>
		/// Virtual, so a subclass can override the mapping; any property whose column is skipped
		/// keeps the value the located instance started with.
		/// </summary>
		public virtual IPriorInsurance BuildPriorInsurance(DataRow row)
		{
			// Through the dynamic view, each assignment below is bound and converted at runtime
			// rather than checked at compile time.
			dynamic val = row.AsDynamic();
			IPriorInsurance priorInsurance = ServiceLocator.Instance().GetService<IPriorInsurance>();

			// Each guard skips a column that IsNullOrMissing flags, so a row holding only some of
			// these columns still maps.
			if (!row.IsNullOrMissing("PriorInsuranceId")) {
				priorInsurance.PriorInsuranceId = val.PriorInsuranceId;
			}

			if (!row.IsNullOrMissing("QuoteId")) {
				priorInsurance.QuoteId = val.QuoteId;
			}

			if (!row.IsNullOrMissing("DateAdded")) {
				priorInsurance.DateAdded = val.DateAdded;
			}

			if (!row.IsNullOrMissing("LastModified")) {
				priorInsurance.LastModified = val.LastModified;
			}

			if (!row.IsNullOrMissing("IsDeleted")) {
				priorInsurance.IsDeleted = val.IsDeleted;
			}

			if(!row.IsNullOrMissing("CarrierName"))
			{
				priorInsurance.CarrierName = val.CarrierName;
			}

			if (!row.IsNullOrMissing("LapseDays"))
			{
				priorInsurance.LapseDays = val.LapseDays;
			}

			if (!row.IsNullOrMissing("ExpirationDate"))
			{
				priorInsurance.ExpirationDate = val.ExpirationDate;
			}

			if (!row.IsNullOrMissing("BiLimit"))
			{
				priorInsurance.BiLimit = val.BiLimit;
			}

			if (!row.IsNullOrMissing("PdLimit"))
			{
				priorInsurance.PdLimit = val.PdLimit;
			}

			return priorInsurance;
		}
	}
}
