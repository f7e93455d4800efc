using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Framework;
using CysaRio.Helpers;
using System.Data;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        public virtual ICoverage BuildCoverage(DataRow row)
        {
            dynamic obj = row.AsDynamic();
            var item = ServiceLocator.Instance().GetService<ICoverage>();

            if (!row.IsNullOrMissing("QuoteId")) { item.QuoteId = obj.QuoteId; }
            if (!row.IsNullOrMissing("VehicleId")) { item.VehicleId = obj.VehicleId; }
            if (!row.IsNullOrMissing("CoverageId")) { item.CoverageId = obj.CoverageId; }
            if (!row.IsNullOrMissing("CoverageCodeId")) { item.CoverageCodeId = obj.CoverageCodeId; }
            if (!row.IsNullOrMissing("CoverageLimitId")) { item.CoverageLimitId = obj.CoverageLimitId; }
            if (!row.IsNullOrMissing("CoverageOptions")) { item.CoverageOptions = obj.CoverageOptions; }
            if (!row.IsNullOrMissing("Premium")) { item.Premium = obj.Premium; }
            if (!row.IsNullOrMissing("Calculation")) { item.Calculation = obj.Calculation; }
            if (!row.IsNullOrMissing("IsDeleted")) { item.IsDeleted = obj.IsDeleted; }
            if (!row.IsNullOrMissing("LastModified")) { item.LastModified = obj.LastModified; }
            if (!row.IsNullOrMissing("DateAdded")) { item.DateAdded = obj.DateAdded; }
            if (!row.IsNullOrMissing("PremiumChange")) { item.PremiumChange = obj.PremiumChange; }
            if (!row.IsNullOrMissing("InitialPremium")) { item.InitialPremium = obj.InitialPremium; }

            return item;
        }
    }
}
