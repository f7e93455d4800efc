/*
 * Turns one data row into a coverage object by copying each column that is present and non-null
 * onto an instance resolved from the service locator.
 */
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
            // Reading through dynamic means each column's conversion to the property's type is
            // bound at run time, so a column whose type doesn't fit fails only when that row is
            // read.
            dynamic r = row.AsDynamic();
            var item = ServiceLocator.Instance().GetService<ICoverage>();

            // Each copy is guarded, so a query that omits a column, or returns null in it, leaves
            // that property as the resolved instance set it.
            if (!row.IsNullOrMissing("QuoteId")) { item.QuoteId = r.QuoteId; }
            if (!row.IsNullOrMissing("VehicleId")) { item.VehicleId = r.VehicleId; }
            if (!row.IsNullOrMissing("CoverageId")) { item.CoverageId = r.CoverageId; }
            if (!row.IsNullOrMissing("CoverageCodeId")) { item.CoverageCodeId = r.CoverageCodeId; }
            if (!row.IsNullOrMissing("CoverageLimitId")) { item.CoverageLimitId = r.CoverageLimitId; }
            if (!row.IsNullOrMissing("CoverageOptions")) { item.CoverageOptions = r.CoverageOptions; }
            if (!row.IsNullOrMissing("Premium")) { item.Premium = r.Premium; }
            if (!row.IsNullOrMissing("Calculation")) { item.Calculation = r.Calculation; }
            if (!row.IsNullOrMissing("IsDeleted")) { item.IsDeleted = r.IsDeleted; }
            if (!row.IsNullOrMissing("LastModified")) { item.LastModified = r.LastModified; }
            if (!row.IsNullOrMissing("DateAdded")) { item.DateAdded = r.DateAdded; }
            if (!row.IsNullOrMissing("PremiumChange")) { item.PremiumChange = r.PremiumChange; }
            if (!row.IsNullOrMissing("InitialPremium")) { item.InitialPremium = r.InitialPremium; }

            // A row with none of these columns still yields an object, just with nothing copied
            // onto it.
            return item;
        }
    }
}
