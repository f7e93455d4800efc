/*
 * exercises e-signature storage and report history storage against the database that Portal
 * starts, resolving both services from the shared locator. Sign builds a signature entity from the
 * locator, wraps it in a request keyed by quote id and returns the id the insert assigns, which
 * the listing test then matches against what it reads back for that quote. The report tests
 * round-trip a body through the persistence layer and compare it with what the provider reads raw
 * from the table. Each test uses its own quote id, so rows inserted by one test do not show up in
 * another's exact-list assertions.
 */
using System;
using System.Collections.Generic;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Providers;
using CysaRio.Framework.Services;
using Xunit;

namespace CysaRio.AlmeLio.Tests
{
    public class ESignatureTests
    {
        private readonly IESignatureService signatures = Portal.Locator.GetService<IESignatureService>();
        private readonly IReportHistoryPersistence reports = Portal.Locator.GetService<IReportHistoryPersistence>();

        /// <summary>
        /// signature is left null for reads; the request's Data is dynamic, so QuoteId and
        /// ESignature are set without compile-time checks.
        /// </summary>
        private IServiceRequest Request(int quoteId, IESignature signature = null)
        {
            return Portal.Request(d => { d.QuoteId = quoteId; d.ESignature = signature; });
        }

        private int Sign(int quoteId, string key, DateTimeOffset signedOn)
        {
            var signature = Portal.Locator.GetService<IESignature>();
            signature.QuoteId = quoteId;
            signature.Key = key;
            signature.Signature = "Jane Q. Doe";
            signature.IPAddress = "10.0.0.8";
            signature.SignedOn = signedOn;
            IServiceResponse response = signatures.InsertESignature(Request(quoteId, signature));
            Assert.True(response.Success);
            // the assigned id comes back on the response's dynamic Data and is later matched
            // against the listing.
            return response.Data.ESignatureId;
        }

        [Fact]
        public void InsertsSignaturesAndListsThemForTheirQuote()
        {
            var signedOn = new DateTimeOffset(2026, 3, 1, 10, 30, 15, TimeSpan.FromHours(-5));
            int first = Sign(80801, "Application", signedOn);
            int second = Sign(80801, "Exclusion", signedOn.AddMinutes(2));

            IServiceResponse response = signatures.GetSignatures(Request(80801));
            List<IESignature> list = response.Data.ESignatures;

            // the list is expected in insertion order, the first signature before the one signed
            // two minutes later.
            Assert.Equal(new[] { first, second }, list.ConvertAll(s => s.ESignatureId));
            Assert.Equal(new[] { "Application", "Exclusion" }, list.ConvertAll(s => s.Key));
            Assert.All(list, s => Assert.Equal((80801, "Jane Q. Doe", "10.0.0.8"), (s.QuoteId, s.Signature, s.IPAddress)));
            // DateTimeOffset equality compares instants only, so the next assertion checks the
            // offset separately to show it survives storage.
            Assert.Equal(signedOn, list[0].SignedOn);
            Assert.Equal(TimeSpan.FromHours(-5), list[0].SignedOn.Offset);
        }

        [Fact]
        public void AQuoteWithoutSignaturesAndNoQuoteAnswerNull()
        {
            // a signature on another quote keeps the table from being empty, so the nulls below
            // come from the quote filter alone.
            Sign(80802, "Application", DateTimeOffset.Now);

            Assert.Null(signatures.GetSignatures(Request(80803)).Data.ESignatures);
            // quote id zero also answers a null list, not an empty one.
            Assert.Null(signatures.GetSignatures(Request(0)).Data.ESignatures);
        }

        [Fact]
        public void StoresAReportAndReadsItBack()
        {
            var data = "<report type=\"MVR\">" + new string('x', 9000) + "</report>";

            Assert.Equal(data, reports.SelectReportHistory(reports.InsertReportHistory(80804, data, 2)));
        }

        [Fact]
        public void TheReportIsCiphertextInTheDatabaseAndAMissingOneReadsEmpty()
        {
            int id = reports.InsertReportHistory(80805, "<report>SSN 123-45-6789</report>", 1);
            // the provider reads the column as stored, without the decryption the persistence
            // layer applies on read.
            string raw = Portal.Locator.GetService<IReportHistoryProvider>().SelectReportData(id);

            Assert.False(string.IsNullOrEmpty(raw));
            Assert.DoesNotContain("123-45-6789", raw);
            // an id with no row reads as an empty string rather than null.
            Assert.Equal(string.Empty, reports.SelectReportHistory(int.MaxValue));
        }
    }
}
