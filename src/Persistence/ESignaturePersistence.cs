/*
 * Reads and writes electronic signature records for a quote through an IESignatureProvider
 * resolved from the service locator. Each returned DataRow is mapped onto an IESignature instance
 * that is also obtained from the locator. None of these methods use the cache from the base class,
 * though the base constructor still creates one under this CacheKey with a 15 minute lifetime.
 */
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Providers;
using CysaRio.Helpers;
using System.Collections.Generic;
using System.Data;

namespace CysaRio.AlmeLio.Persistence
{
    public class ESignaturePersistence :AbstractPersistence, IESignaturePersistence
    {
        protected IESignatureProvider _layer = null;

        public readonly IServiceLocator Locator = ServiceLocator.Instance();

        public override string CacheKey
        {
            get
            {
                return "ESignaturePersistence";
            }
        }

        public override int Minutes
        {
            get
            {
                return 15;
            }
        }

        /// <summary>
        /// The data layer used by this persistence layer.
        /// </summary>
        public virtual IESignatureProvider Layer
        {
            get
            {
                // The provider is resolved on first access and then kept for the life of this
                // object, so a later change to the locator's registration is not picked up.
                if (_layer == null)
                {
                    _layer = Locator.GetService<IESignatureProvider>();
                }
                return _layer;
            }
        }

        /// <summary>
        /// Returns all of the saved signatures from the database for this quote.
        /// </summary>
        public List<IESignature> GetSignatures(int quoteId)
        {
            DataTable items = Layer.GetSignatures(quoteId);
            // A missing or empty table yields null rather than an empty list, so callers must
            // check for null.
            if (items.IsNullOrEmpty()) return null;
            List<IESignature> returnValue = new List<IESignature>();
            foreach (DataRow row in items.Rows)
            {
                returnValue.Add(BuildESignature(row));
            }
            return returnValue;
        }

        /// <summary>
        /// Takes the ESignature object and places it into the database.
        /// </summary>
        public int InsertESignature(IESignature signature)
        {
            // The new id from the provider is written back onto the passed signature as well as
            // returned.
            signature.ESignatureId = Layer.InsertESignature(signature.QuoteId, signature.Key, signature.Signature, signature.IPAddress, signature.SignedOn);
            return signature.ESignatureId;
        }

        /// <summary>
        /// Creates the ESignature object from the data table row.
        /// </summary>
        protected virtual IESignature BuildESignature(DataRow row)
        {
            dynamic r = row.AsDynamic();
            IESignature returnValue = Locator.GetService<IESignature>();
            // Each field is copied only when its column exists and is not null; otherwise the
            // value already on the locator-created instance stays in place.
            if (!row.IsNullOrMissing("ESignatureId")) returnValue.ESignatureId = r.ESignatureId;
            if (!row.IsNullOrMissing("QuoteId")) returnValue.QuoteId = r.QuoteId;
            if (!row.IsNullOrMissing("Key")) returnValue.Key = r.Key;
            if (!row.IsNullOrMissing("Signature")) returnValue.Signature = r.Signature;
            if (!row.IsNullOrMissing("IPAddress")) returnValue.IPAddress = r.IPAddress;
            if (!row.IsNullOrMissing("SignedOn")) returnValue.SignedOn = r.SignedOn;
            return returnValue;
        }
    }
}
