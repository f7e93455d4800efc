/*
 * Turns data rows into attachment and existing-damage entities, and looks up single quotes. Each
 * builder gets a fresh instance from the service locator, then copies only the columns that pass
 * the IsNullOrMissing check, so other properties keep the instance's own values. The select
 * methods ask the data layer for a table, return null when it is empty, and otherwise pass the
 * first row to BuildQuote.
 */
using System.Data;
using CysaRio.Framework;
using CysaRio.Framework.Providers;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Helpers;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        /// <summary>
        /// Callers may get a partly filled entity: a row with only AttachmentId and FileName leaves
        /// QuoteId, Url and the dates as the located instance had them.
        /// </summary>
        public virtual IAttachment BuildAttachments(DataRow row)
        {
            var _row = row.AsDynamic();

    
            IAttachment _entity = ServiceLocator.Instance().GetService<IAttachment>();



    
            if (!row.IsNullOrMissing("AttachmentId"))
                _entity.AttachmentId = _row.AttachmentId;
            if (!row.IsNullOrMissing("QuoteId"))
                _entity.QuoteId = _row.QuoteId;
            if (!row.IsNullOrMissing("FileName"))
                _entity.FileName = _row.FileName;
            if (!row.IsNullOrMissing("FileSize"))
                _entity.FileSize = _row.FileSize;
            if (!row.IsNullOrMissing("Url"))
                _entity.Url = _row.Url;
            if (!row.IsNullOrMissing("DateAdded"))
                _entity.DateAdded = _row.DateAdded;
            if (!row.IsNullOrMissing("LastModified"))
                _entity.LastModified = _row.LastModified;
            if (!row.IsNullOrMissing("IsDeleted"))
                _entity.IsDeleted = _row.IsDeleted;
            
            return _entity;
        }




        /// <summary>
        /// Follows the BuildAttachments pattern for damage rows, linked to a vehicle through
        /// VehicleId.
        /// </summary>
        public virtual IExistingDamage BuildExistingDamage(DataRow row)
        {
            var _row = row.AsDynamic();

    
            IExistingDamage _entity = ServiceLocator.Instance().GetService<IExistingDamage>();



    
            if (!row.IsNullOrMissing("ExistingDamageId"))
                _entity.ExistingDamageId = _row.ExistingDamageId;
            if (!row.IsNullOrMissing("VehicleId"))
                _entity.VehicleId = _row.VehicleId;
            if (!row.IsNullOrMissing("DamageEstimate"))
                _entity.DamageEstimate = _row.DamageEstimate;
            if (!row.IsNullOrMissing("DamageDescription"))
                _entity.DamageDescription = _row.DamageDescription;
            if (!row.IsNullOrMissing("IsDeleted"))
                _entity.IsDeleted = _row.IsDeleted;
            if (!row.IsNullOrMissing("DateAdded"))
                _entity.DateAdded = _row.DateAdded;
            if (!row.IsNullOrMissing("LastModified"))
                _entity.LastModified = _row.LastModified;
            
            return _entity;
        }




        public virtual IQuote SelectQuoteById(int quoteId)
        {
            DataTable _dataTable = Layer.SelectQuoteById(quoteId);

            // No match yields null rather than an exception, so callers must check it; if several
            // rows come back, only the first is built.
            if (_dataTable.IsNullOrEmpty())
                return null;
                
            return BuildQuote(_dataTable.Rows[0]);
        }








        public virtual IQuote SelectQuoteByRequestId(string requestId)
        {
            // Mirrors SelectQuoteById, passing the request id unchanged to the data layer.
            DataTable _dataTable = Layer.SelectQuoteByRequestId(requestId);

            if (_dataTable.IsNullOrEmpty())
                return null;
                
            return BuildQuote(_dataTable.Rows[0]);
        }
    }
}
