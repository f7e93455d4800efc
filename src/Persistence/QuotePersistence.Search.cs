/*
 * Searches quotes by passing the request's seven filters, in order, to the layer's search and
 * turning each returned row into a quote with BuildQuote. A null or empty table gives null, not an
 * empty list.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Providers;
using CysaRio.Helpers;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        public virtual List<IQuote> Search(IQuoteSearchRequest request)
        {
            var table = ((IQuoteSeeker)Layer).Search(request.QuoteId, request.QuoteStarted, request.InsuredFirstName, request.InsuredLastName, request.ProducerCode, request.IsEndorsement, request.FromDate);
            if (table.IsNullOrEmpty()) return null;

            return table.AsEnumerable().Select(X => BuildQuote(X)).ToList();
        }
    }
}
