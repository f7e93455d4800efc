/*
 * Turns data rows into violation objects and sends vehicle symbol reads and writes through the
 * Layer object. Selecting passes each returned row to BuildVehicleSymbol. Saving picks insert or
 * update by whether the symbol id is zero. Insert writes the new id back onto the symbol, so later
 * saves of that object update it.
 */
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Providers;
using CysaRio.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        /// <summary>
        /// Taken once for each QuotePersistence object and used to get the violation instance that
        /// rows are copied into.
        /// </summary>
        public readonly IServiceLocator Locator = ServiceLocator.Instance();

        /// <summary>
        /// A column is copied only when present and non-null, so absent or null columns leave that
        /// property as the located object started.
        /// </summary>
        private IViolation BuildAdditionalDriverViolation(DataRow row)
        {
            // Values are read through the dynamic view, so each conversion to a property's type
            // happens at run time.
            dynamic rowDyn = row.AsDynamic();
            IViolation violation = Locator.GetService<IViolation>();

            if (!row.IsNullOrMissing("ViolationId"))
                violation.ViolationId = rowDyn.ViolationId;

            if (!row.IsNullOrMissing("ViolationListId"))
                violation.ViolationListId = rowDyn.ViolationListId;

            if (!row.IsNullOrMissing("DriverId"))
                violation.DriverId = rowDyn.DriverId;

            if (!row.IsNullOrMissing("SourceId"))
                violation.SourceId = rowDyn.SourceId;

            if (!row.IsNullOrMissing("IncidentDate"))
                violation.IncidentDate = rowDyn.IncidentDate;

            if (!row.IsNullOrMissing("ConvictionDate"))
                violation.ConvictionDate = rowDyn.ConvictionDate;

            if (!row.IsNullOrMissing("IsDeleted"))
                violation.IsDeleted = rowDyn.IsDeleted;

            if (!row.IsNullOrMissing("DateAdded"))
                violation.DateAdded = rowDyn.DateAdded;

            if (!row.IsNullOrMissing("LastModified"))
                violation.LastModified = rowDyn.LastModified;            

            return violation;
        }

        public List<IVehicleSymbol> SelectVehicleSymbolsByVehicleId(int vehicleId, bool showDeleted=false)
        {
            // A null or empty result gives null rather than an empty list, so callers must check
            // for null.
            var results = Layer.SelectVehicleSymbolsByVehicleId(vehicleId, showDeleted);

            //Check if empty
            if (results.IsNullOrEmpty())
                return null;

            return results.AsEnumerable().Select(X => BuildVehicleSymbol(X)).ToList();
        }

        public int InsertVehicleSymbol(IVehicleSymbol symbol)
        {
            // The id the layer returns replaces the symbol's own id.
            symbol.VehicleSymbolId = Layer.InsertVehicleSymbol(symbol.VehicleId, (int)symbol.VehicleSymbolTypeId, symbol.Value, symbol.IsDeleted);

            return symbol.VehicleSymbolId;
        }

        public void UpdateVehicleSymbol(IVehicleSymbol symbol)
        {
            // The argument order differs from insert: the symbol id and type come before the
            // vehicle id.
            Layer.UpdateVehicleSymbol(symbol.VehicleSymbolId, (int)symbol.VehicleSymbolTypeId , symbol.VehicleId, symbol.Value, symbol.IsDeleted);
        }

        public void SaveVehicleSymbol(IVehicleSymbol symbol)
        {
            // A symbol with id 0 is inserted and takes its new id, so saving it again updates it;
            // any nonzero id, including a negative one, goes to update.
            if (0 == symbol.VehicleSymbolId)
            {
                InsertVehicleSymbol(symbol);
            }

            else 
            {
                UpdateVehicleSymbol(symbol);
            }
        }

    }
}
