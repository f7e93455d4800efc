/*
 * Handles quote requests by pulling persistence and response objects from a shared service
 * locator, passing request data to IQuotePersistence, and wrapping the result in a service
 * response. Begin and save both store the incoming quote and echo it back. Lookups choose an
 * identifier from the request data, and searches apply a date floor and a configured FromDate
 * before querying.
 */
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Providers;
using CysaRio.Framework.Services;
using System.Collections.Generic;
using System.Data.SqlTypes;

namespace CysaRio.AlmeLio.Services
{
  public class QuoteService : IQuoteService
  {
    /// <summary>
    /// The field is public, so callers can replace the locator to supply other registered
    /// implementations.
    /// </summary>
    public IServiceLocator Locator = ServiceLocator.Instance();

    /// <summary>
    /// Builds each response from the locator rather than constructing one directly. Only Success is
    /// set here.
    /// </summary>
    private IServiceResponse Response(bool successful)
    {
      var response = this.Locator.GetService<IServiceResponse>();
      response.Success = successful;
      return response;
    }

    public IServiceResponse BeginQuote(IServiceRequest request)
    {
      var persistence = this.Locator.GetService<IQuotePersistence>();
      IQuote quote = request.Data.Quote;
      persistence.SaveQuote(quote);
      var response = this.Response(true);
      response.Data.Quote = quote;
      return response;
    }

    public IServiceResponse ReturnQuote(IServiceRequest request)
    {
      var persistence = this.Locator.GetService<IQuotePersistence>();
      string quoteRequestId = string.Empty;
      int quoteId = 0;
      // Any exception while reading RequestId is swallowed, which leaves the empty string in
      // place.
      try
      {
        quoteRequestId = request.Data.RequestId;
      }
      catch { }
      try
      {
        quoteId = request.Data.QuoteId;
      }
      catch { }
      // A nonzero QuoteId takes precedence over the request id. For example, QuoteId 42 with
      // RequestId "abc" loads quote 42. Only a QuoteId of 0 falls back to the request id.
      var quote = quoteId == 0 ? persistence.GetQuote(quoteRequestId) : persistence.GetQuote(quoteId);
      var response = this.Response(true);
      response.Data.Quote = quote;
      return response;
    }

    public IServiceResponse ReturnFullQuote(IServiceRequest request)
    {
      var persistence = this.Locator.GetService<IQuotePersistence>();
      string quoteRequestId = string.Empty;
      try
      {
        quoteRequestId = request.Data.RequestId;
      }
      catch { }
      try
      {
        int quoteId = request.Data.QuoteId;
      }
      catch { }
      // The full quote is looked up by request id alone.
      var quote = persistence.GetFullQuote(quoteRequestId);
      var response = this.Response(true);
      response.Data.Quote = quote;
      return response;
    }

    public IServiceResponse SaveQuote(IServiceRequest request)
    {
      var persistence = this.Locator.GetService<IQuotePersistence>();
      IQuote quote = request.Data.Quote;
      persistence.SaveQuote(quote);
      var response = this.Response(true);
      response.Data.Quote = quote;
      return response;
    }

    public IServiceResponse SearchQuotes(IServiceRequest request)
    {
      IQuoteSearchRequest searchRequest = request.Data.SearchRequest;
      // Raises any earlier QuoteStarted to SqlDateTime.MinValue, so an unset DateTime fits the SQL
      // datetime range.
      if (searchRequest.QuoteStarted <= SqlDateTime.MinValue.Value) searchRequest.QuoteStarted = SqlDateTime.MinValue.Value;
      var fromDate = this.Locator.GetService<ISettingPersistence>().GetSetting<int>("FromDate");
      searchRequest.FromDate = fromDate;
      // Success starts false with an empty list. A null search result therefore yields an
      // unsuccessful response holding zero quotes rather than null.
      var response = new ServiceResponse();
      response.Data.Quotes = new List<IQuote>(0);
      response.Success = false;
      var quotes = this.Locator.GetService<IQuotePersistence>().Search(searchRequest);
      if (quotes != null)
      {
        response.Data.Quotes = quotes;
        response.Success = true;
      }
      return response;
    }
  }
}
