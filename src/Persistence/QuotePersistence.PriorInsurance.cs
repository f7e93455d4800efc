using System.Data;
using CysaRio.Helpers;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;

namespace CysaRio.AlmeLio.Persistence
{
	public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
	{
		public virtual IPriorInsurance BuildPriorInsurance(DataRow row)
		{
			dynamic val = row.AsDynamic<DataRow>();
			IPriorInsurance service = ServiceLocator.Instance().GetService<IPriorInsurance>();

			if (!row.IsNullOrMissing("PriorInsuranceId")) {
				service.PriorInsuranceId = val.PriorInsuranceId;
			}

			if (!row.IsNullOrMissing("QuoteId")) {
				service.QuoteId = val.QuoteId;
			}

			if (!row.IsNullOrMissing("DateAdded")) {
				service.DateAdded = val.DateAdded;
			}

			if (!row.IsNullOrMissing("LastModified")) {
				service.LastModified = val.LastModified;
			}

			if (!row.IsNullOrMissing("IsDeleted")) {
				service.IsDeleted = val.IsDeleted;
			}

			if(!row.IsNullOrMissing("CarrierName"))
			{
				service.CarrierName = val.CarrierName;
			}

			if (!row.IsNullOrMissing("LapseDays"))
			{
				service.LapseDays = val.LapseDays;
			}

			if (!row.IsNullOrMissing("ExpirationDate"))
			{
				service.ExpirationDate = val.ExpirationDate;
			}

			if (!row.IsNullOrMissing("BiLimit"))
			{
				service.BiLimit = val.BiLimit;
			}

			if (!row.IsNullOrMissing("PdLimit"))
			{
				service.PdLimit = val.PdLimit;
			}

			return service;
		}
	}
}
