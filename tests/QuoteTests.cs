/*
 * round-trips quotes through the quote service and checks what the database holds underneath. New
 * resolves an entity from the locator and fills it; Call wraps a setter for the request's dynamic
 * Data around a service method; Save and Return put a quote or an id in and take Data.Quote out.
 * QuoteSearchTests and SettingsTests reuse these helpers. FullQuote fills one item of every part
 * so AssertParts can check each survives a save and reload, and the remaining tests cover updates,
 * deleted parts, rollback, tax id encryption and a few entity rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CysaRio.AlmeLio.Entities;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Providers;
using CysaRio.Framework.Services;
using Xunit;

namespace CysaRio.AlmeLio.Tests
{
    public class QuoteTests
    {
        private static readonly IQuoteService quotes = Portal.Locator.GetService<IQuoteService>();

        /// <summary>
        /// T must be registered in the locator; the setter runs before the item is returned, so
        /// nested calls build a whole entity tree in one expression.
        /// </summary>
        internal static T New<T>(Action<T> set)
        {
            var item = Portal.Locator.GetService<T>();
            set(item);
            return item;
        }

        /// <summary>
        /// builds the request through Portal so it is shaped as the host makes it, then hands it to
        /// the service method, for example quotes.SaveQuote.
        /// </summary>
        internal static IServiceResponse Call(Func<IServiceRequest, IServiceResponse> service, Action<dynamic> set)
        {
            return service(Portal.Request(set));
        }

        /// <summary>
        /// returns the saved quote with its assigned ids; tests also read ids such as QuoteId from
        /// the quote they passed in, relying on Save filling them there.
        /// </summary>
        internal static IQuote Save(IQuote quote) => Call(quotes.SaveQuote, d => d.Quote = quote).Data.Quote;

        private static IQuote Return(int quoteId) => Call(quotes.ReturnQuote, d => d.QuoteId = quoteId).Data.Quote;

        internal static IQuote NewQuote(string lastName, int quoteTypeId = 1) => New<IQuote>(q =>
        {
            q.QuoteTypeId = quoteTypeId;
            // a new Guid per quote keeps RequestId unique, so returning by request id finds just
            // this quote.
            q.RequestId = Guid.NewGuid().ToString();
            q.ProducerCode = "P100";
            // midnight at offset minus five is five o'clock UTC, the instant AssertParts expects.
            q.EffectiveDate = new DateTimeOffset(2026, 1, 1, 0, 0, 0, TimeSpan.FromHours(-5));
            q.Insureds.Add(New<IInsured>(i => { i.FirstName = "Ann"; i.LastName = lastName; i.TaxId = "123-45-6789"; }));
        });

        private static IQuote FullQuote(string lastName)
        {
            var quote = NewQuote(lastName);
            quote.Drivers.Add(New<IDriver>(d =>
            {
                d.FirstName = "Ann";
                d.LicenseInfo = New<ILicense>(l => l.LicenseNumber = "D1234567");
                d.Violations = new List<IViolation> { New<IViolation>(v => { v.Code = "SPD"; v.IncidentDate = new DateTime(2025, 3, 1); }) };
            }));
            quote.Vehicles.Add(New<IVehicle>(v => { v.VIN = "1HGCM82633A004352"; v.Coverages = new List<ICoverage> { New<ICoverage>(c => c.Premium = 120.50m) }; }));
            quote.PaymentPlan = New<IPaymentPlan>(p => p.Installments = new List<IInstallment> { New<IInstallment>(i =>
            {
                i.DueDate = new DateTime(2026, 2, 1);
                i.Fees = new List<IFee> { New<IFee>(f => f.Amount = 5m) };
            }) });
            quote.EFTBankAccount = New<IBankAccount>(a => a.NameOnAccount = "Ann " + lastName);
            quote.Coverages.Add(New<ICoverage>(c => c.Premium = 80m));
            quote.Locations.Add(New<ILocation>(l => l.Latitude = 30.27));
            quote.Modifiers.Add(New<IModifier>(m => m.ModifierTypeId = 4));
            quote.UnderwritingFlags.Add(New<IUnderwritingFlag>(f => f.FlagDescription = "Review"));
            quote.UnderwritingQuestions.Add(New<IUnderwritingQuestion>(u => u.Answer = true));
            quote.Reports.Add(New<IThirdPartyReport>(r => { r.DateOrdered = DateTime.Today; r.ReportTypeId = 2; }));
            quote.PriorInsurance = New<IPriorInsurance>(p => p.CarrierName = "Acme");
            quote.MetaData.Add(New<IMetaData>(m => m.DataValue = "Web"));
            quote.Documents = new List<IDocument> { New<IDocument>(d => { d.Name = "Application"; d.CreatedDate = DateTime.Today; }) };
            // the size is past int's range, so FileSize must hold a long.
            quote.Attachments.Add(New<IAttachment>(a => a.FileSize = 5_000_000_000));
            quote.Validations.Add(New<IValidation>(v => v.RuleName = "HasVin"));
            return quote;
        }

        private static void AssertParts(IQuote quote, string lastName, string name)
        {
            // DateTimeOffset equality compares instants, so this passes whatever offset the quote
            // comes back with.
            Assert.Equal(new DateTimeOffset(2026, 1, 1, 5, 0, 0, TimeSpan.Zero), quote.EffectiveDate);
            Assert.Equal(lastName, quote.Insureds.Single().LastName);
            Assert.Equal("D1234567", quote.Drivers.Single().LicenseInfo.LicenseNumber);
            Assert.Equal("SPD", quote.Drivers[0].Violations.Single().Code);
            Assert.Equal(120.50m, quote.Vehicles.Single().Coverages.Single().Premium);
            Assert.Equal(new DateTime(2026, 2, 1), quote.PaymentPlan.Installments.Single().DueDate);
            Assert.Equal(5m, quote.PaymentPlan.Installments[0].Fees.Single().Amount);
            // the arrays compare element by element with boxed Equals, so each expected value
            // needs the property's exact type: 80m a decimal, 30.27 a double, the L suffix a long;
            // DateTime.MinValue is the DateCleared that FullQuote never sets.
            Assert.Equal(new object[] { name, 80m, 30.27, 4, "Review", DateTime.MinValue, true, 2, "Acme", "Web", "Application", 5_000_000_000L, "HasVin" },
                new object[] { quote.EFTBankAccount.NameOnAccount, quote.Coverages.Single().Premium, quote.Locations.Single().Latitude, quote.Modifiers.Single().ModifierTypeId,
                    quote.UnderwritingFlags.Single().FlagDescription, quote.UnderwritingFlags[0].DateCleared, quote.UnderwritingQuestions.Single().Answer, quote.Reports.Single().ReportTypeId, quote.PriorInsurance.CarrierName,
                    quote.MetaData.Single().DataValue, quote.Documents.Single().Name, quote.Attachments.Single().FileSize, quote.Validations.Single().RuleName });
        }

        [Fact]
        public void BeginsAQuoteWithItsPartsAndReturnsItByIdAndByRequestId()
        {
            IQuote quote = Call(quotes.BeginQuote, d => d.Quote = FullQuote("Begin")).Data.Quote;

            Assert.True(quote.QuoteId > 0);
            AssertParts(Return(quote.QuoteId), "Begin", "Ann Begin");
            // Data is dynamic, so the cast keeps the AssertParts call statically bound.
            AssertParts((IQuote)Call(quotes.ReturnQuote, d => d.RequestId = quote.RequestId).Data.Quote, "Begin", "Ann Begin");
        }

        [Fact]
        public void ASecondSaveUpdatesThePartsInsteadOfInsertingThemAgain()
        {
            var quote = Save(FullQuote("First"));
            var insuredId = quote.Insureds[0].InsuredId;
            quote.Insureds[0].LastName = "Second";
            quote.EFTBankAccount.NameOnAccount = "Ann Second";

            Save(quote);

            // the id is unchanged after the second save, so the insured was updated in place, and
            // the Single calls in AssertParts show no copy was added.
            Assert.Equal(insuredId, quote.Insureds[0].InsuredId);
            AssertParts(Return(quote.QuoteId), "Second", "Ann Second");
        }

        [Fact]
        public void PartsSavedAsDeletedLeaveTheQuoteWhileReturnFullQuoteKeepsDeletedDriversAndVehicles()
        {
            var quote = Save(FullQuote("Deleted"));
            // chained assignment marks five parts deleted in one statement.
            quote.Insureds[0].IsDeleted = quote.Coverages[0].IsDeleted = quote.Drivers[0].IsDeleted = quote.Vehicles[0].IsDeleted = quote.PriorInsurance.IsDeleted = true;

            Save(quote);

            // both the object passed to Save and a fresh reload must have dropped the deleted
            // parts.
            foreach (var saved in new[] { quote, Return(quote.QuoteId) })
            {
                // Concat<object> lets lists of different element types be checked for emptiness
                // together.
                Assert.Empty(saved.Insureds.Concat<object>(saved.Coverages).Concat(saved.Drivers).Concat(saved.Vehicles));
                Assert.Null(saved.PriorInsurance);
            }
            // the full return keeps deleted drivers and vehicles, flagged, while the deleted
            // insured stays absent.
            IQuote full = Call(quotes.ReturnFullQuote, d => d.RequestId = quote.RequestId).Data.Quote;
            Assert.True(full.Drivers.Single().IsDeleted);
            Assert.True(full.Vehicles.Single().IsDeleted);
            Assert.Empty(full.Insureds);
        }

        [Fact]
        public void AnErrorInsideSaveQuoteRollsTheWholeQuoteBack()
        {
            var quote = NewQuote("Rollback");
            quote.Reports.Add(New<IThirdPartyReport>(r => r.ReportTypeId = 1));

            Assert.ThrowsAny<Exception>(() => Save(quote)); // a report without its order date does not fit SQL Server's datetime

            var layer = Portal.Locator.GetService<IQuoteDataProvider>();
            // the quote got its id before the failing step, yet neither the quote row nor its
            // insureds remain, so everything written before the failure was undone.
            Assert.True(quote.QuoteId > 0);
            Assert.Null(layer.SelectQuoteById(quote.QuoteId));
            Assert.Null(layer.SelectInsuredsByQuoteId(quote.QuoteId, true));
        }

        [Fact]
        public void ATaxIdIsStoredEncryptedAndReturnedDecrypted()
        {
            var quote = Save(NewQuote("Tax"));

            // the data provider reads the column as stored, without the decryption that Return
            // applies.
            var stored = (string)Portal.Locator.GetService<IQuoteDataProvider>().SelectInsuredsByQuoteId(quote.QuoteId, false).Rows[0]["TaxId"];
            Assert.DoesNotContain("45-6789", stored);
            Assert.Equal("123-45-6789", Return(quote.QuoteId).Insureds[0].TaxId);
        }

        [Fact]
        public void OnlyAFlagThatCannotBeApprovedIsAHardStop()
        {
            var approvable = new UnderwritingFlag();
            var blocking = new UnderwritingFlag();
            // the last argument decides approvability: true gives no hard stop, false gives one.
            approvable.Initialize("Prior claims", 1, 1, true);
            blocking.Initialize("No license", 1, 1, false);
            Assert.Equal((false, true), (approvable.HardStop, blocking.HardStop));
        }

        [Fact]
        public void AddressesWithoutASecondLineOrCountyCompare()
        {
            var occupation = new Occupation { Address1 = "1 Main St", City = "Austin", State = "TX", PostalCode = "78701" };
            var same = new Occupation { Address1 = "1 Main St", City = "Austin", State = "TX", PostalCode = "78701" };
            // the interest has no postal code yet still matches, and changing the city below makes
            // both comparisons fail.
            var interest = new AdditionalInterest { Address1 = "1 Main St", City = "Austin", State = "TX" };
            Assert.True(occupation.SameAddress(same) && interest.SameAddress(same));
            same.City = "Dallas";
            Assert.False(occupation.SameAddress(same) || interest.SameAddress(same));
        }

        [Fact]
        public void AnUnknownQuoteIdFailsWithQuoteNotFound()
        {
            // an id with no quote makes ReturnQuote throw, and the message names the cause.
            Assert.Equal("Quote Not Found", Assert.ThrowsAny<Exception>(() => Return(int.MaxValue)).Message);
        }
    }
}
