/*
 * searches saved quotes by insured last name through the quote service, borrowing New, Call, Save
 * and NewQuote from QuoteTests via the static import. Each test saves quotes under a fresh
 * Guid-based name, so quotes saved by other tests or earlier runs cannot match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Services;
using Xunit;
using static CysaRio.AlmeLio.Tests.QuoteTests;

namespace CysaRio.AlmeLio.Tests
{
    public class QuoteSearchTests
    {
        private static IServiceResponse Search(string lastName, bool isEndorsement = false)
        {
            var search = New<IQuoteSearchRequest>(s => { s.InsuredLastName = lastName; s.IsEndorsement = isEndorsement; });
            return Call(Portal.Locator.GetService<IQuoteService>().SearchQuotes, d => d.SearchRequest = search);
        }

        private static List<IQuote> Found(IServiceResponse response) => response.Data.Quotes;

        [Fact]
        public void FindsTheSavedQuoteWhoseInsuredHasTheLastName()
        {
            var name = "Search" + Guid.NewGuid().ToString("N");
            var match = Save(NewQuote(name));
            // a longer name sharing the same prefix must not be found, so the search matches the
            // whole last name.
            Save(NewQuote(name + "Other"));

            var response = Search(name);

            Assert.True(response.Success);
            Assert.Equal(match.QuoteId, Found(response).Single().QuoteId);
        }

        [Fact]
        public void TheEndorsementFlagPicksTheQuoteType()
        {
            var name = "Endorse" + Guid.NewGuid().ToString("N");
            // saved as quote type 2; the endorsement search finds it and the default search does
            // not.
            var endorsement = Save(NewQuote(name, 2));

            Assert.Equal(endorsement.QuoteId, Found(Search(name, true)).Single().QuoteId);
            Assert.Empty(Found(Search(name)));
        }

        [Fact]
        public void ANameThatMatchesNothingFailsWithAnEmptyList()
        {
            var response = Search("Nobody" + Guid.NewGuid().ToString("N"));

            // no match reports failure yet still supplies an empty, non-null list.
            Assert.False(response.Success);
            Assert.Empty(Found(response));
        }
    }
}
