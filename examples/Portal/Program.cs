// An example that plays the portal (the web host, not part of AlmeLio): it loads AlmeLio as the host does and calls its services.
using System;
using System.Collections.Generic;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Providers;
using CysaRio.Framework.Services;

namespace Portal
{
    public static class Program
    {
        /// <summary>
        /// New and Request use this field too; a static readonly field is set before Main first
        /// reads it, so every GetService call in this file goes to the same locator.
        /// </summary>
        private static readonly IServiceLocator locator = ServiceLocator.Instance();

        /// <summary>
        /// Gets a T from the locator, passes it to set to be filled, and returns that same object;
        /// this lets whole object trees be built inline as nested expressions.
        /// </summary>
        private static T New<T>(Action<T> set)
        {
            var item = locator.GetService<T>();
            set(item);
            return item;
        }

        /// <summary>
        /// Builds a service request the same way: the locator supplies it, and set writes into its
        /// Data. Data is dynamic, so names such as Quote, QuoteId or agencyCode are bound only at
        /// run time, and a misspelled name still compiles.
        /// </summary>
        private static IServiceRequest Request(Action<dynamic> set)
        {
            var request = locator.GetService<IServiceRequest>();
            set(request.Data);
            return request;
        }

        public static void Main()
        {
            // Load runs before any GetService call; the lines after it print the concrete type
            // each interface resolves to once loading is done.
            new CysaRio.AlmeLio.AssemblyLoader().Load();
            Console.WriteLine("IQuoteService        -> " + locator.GetService<IQuoteService>().GetType().FullName);
            Console.WriteLine("IQuotePersistence    -> " + locator.GetService<IQuotePersistence>().GetType().FullName);
            Console.WriteLine("IQuote               -> " + locator.GetService<IQuote>().GetType().FullName);
            Console.WriteLine("ILocation            -> " + locator.GetService<ILocation>().GetType().FullName);
            Console.WriteLine("ISettingPersistence  -> " + locator.GetService<ISettingPersistence>().GetType().FullName);
            Console.WriteLine("IESignatureProvider  -> " + locator.GetService<IESignatureProvider>().GetType().FullName);

            // settings, read through SettingsPersistence and LocalDbProvider from the database
            Console.WriteLine("Setting Quote.Ekey   =  " + locator.GetService<ISettingsService>().GetSetting<string>("Quote.Ekey"));

            // a quote with its parts: begun, saved, returned by id and by request id, searched
            var quotes = locator.GetService<IQuoteService>();
            // RequestId gets a new GUID string on every run and is the second key used below to
            // return this quote.
            var quote = New<IQuote>(q => { q.QuoteTypeId = 1; q.ProgramId = 1; q.Term = 6; q.RequestId = Guid.NewGuid().ToString(); q.EffectiveDate = DateTimeOffset.Now; });
            // Insureds, Drivers and Vehicles are added to without being assigned, so they must
            // already exist on the IQuote from the locator; the deeper lists (Violations,
            // Coverages, Installments, Fees) are created here.
            quote.Insureds.Add(New<IInsured>(i => { i.FirstName = "Jane"; i.LastName = "Doe"; i.TaxId = "123-45-6789"; }));
            quote.Drivers.Add(New<IDriver>(d =>
            {
                d.FirstName = "Jane"; d.LastName = "Doe"; d.DateOfBirth = new DateTime(1985, 4, 12);
                d.LicenseInfo = New<ILicense>(l => { l.LicenseNumber = "D1234567"; l.LicenseState = "TX"; });
                d.Violations = new List<IViolation> { New<IViolation>(v => { v.Code = "SPD"; v.IncidentDate = new DateTime(2025, 3, 1); }) };
            }));
            quote.Vehicles.Add(New<IVehicle>(v =>
            {
                v.VIN = "1HGCM82633A004352"; v.Year = 2021; v.Make = "Honda"; v.Model = "Accord";
                v.Coverages = new List<ICoverage> { New<ICoverage>(c => { c.CoverageCodeId = 1; c.Premium = 320.50m; }) };
            }));
            quote.PaymentPlan = New<IPaymentPlan>(p =>
            {
                p.TotalPremium = 320.50m; p.NumberOfPayments = 1;
                p.Installments = new List<IInstallment> { New<IInstallment>(i =>
                {
                    i.Number = 1; i.DueDate = DateTime.Today.AddMonths(1); i.ChargedPremium = 320.50m;
                    i.Fees = new List<IFee> { New<IFee>(f => { f.Description = "Installment fee"; f.Amount = 5m; }) };
                }) };
            });
            // Each call gets its own request wrapping the same quote object. The middle name is
            // set between BeginQuote and SaveQuote, so it shows up below only if SaveQuote keeps
            // edits made after BeginQuote.
            quotes.BeginQuote(Request(d => d.Quote = quote));
            quote.Drivers[0].MiddleName = "Q";
            quotes.SaveQuote(Request(d => d.Quote = quote));
            // Both requests are built after SaveQuote, so they read QuoteId as it is at that
            // point; one looks the quote up by id, the other by RequestId.
            foreach (var request in new[] { Request(d => d.QuoteId = quote.QuoteId), Request(d => d.RequestId = quote.RequestId) })
            {
                // Data.Quote is dynamic and is converted to IQuote at run time; each [0] below
                // throws if its list comes back empty.
                IQuote back = quotes.ReturnQuote(request).Data.Quote;
                var driver = back.Drivers[0];
                var vehicle = back.Vehicles[0];
                var installment = back.PaymentPlan.Installments[0];
                Console.WriteLine($"Quote {back.QuoteId} ({back.RequestId}): insured {back.Insureds[0].FirstName} {back.Insureds[0].LastName} tax id {back.Insureds[0].TaxId}; "
                    + $"driver {driver.FirstName} {driver.MiddleName} {driver.LastName} born {driver.DateOfBirth:d}, license {driver.LicenseInfo.LicenseNumber} {driver.LicenseInfo.LicenseState}, violation {driver.Violations[0].Code} on {driver.Violations[0].IncidentDate:d}; "
                    + $"vehicle {vehicle.Year} {vehicle.Make} {vehicle.Model} {vehicle.VIN}, coverage {vehicle.Coverages[0].CoverageCodeId} premium {vehicle.Coverages[0].Premium}; "
                    + $"plan premium {back.PaymentPlan.TotalPremium}, installment {installment.Number} due {installment.DueDate:d} of {installment.ChargedPremium}, fee {installment.Fees[0].Description} {installment.Fees[0].Amount}");
            }
            var search = New<IQuoteSearchRequest>(s => s.InsuredLastName = "Doe");
            // The foreach casts each element of the dynamic Quotes collection to IQuote and prints
            // one line for each quote returned.
            foreach (IQuote found in quotes.SearchQuotes(Request(d => d.SearchRequest = search)).Data.Quotes)
                Console.WriteLine($"Search for insured Doe found quote {found.QuoteId}");

            // reference lookups, per program, with program 0's list where a program has none of its own
            var lookups = locator.GetService<ILookupService>();
            foreach (var plan in lookups.GetPaymentPlans(0))
                Console.WriteLine($"Payment plan {plan.PaymentPlanListId} {plan.Code}: {plan.Description}, {plan.NumberOfPayments} payment(s)");
            Console.WriteLine($"Coverage code COLL of program 1: {((dynamic)lookups.GetCoverageCode("COLL", 1)).Description}; program 7 uses program 0's {lookups.GetCoverageCodes(7).Count} coverage codes");

            // an agency with an office and a producer, selected by its code
            var agencies = locator.GetService<IAgencyService>();
            var producer = New<IProducer>(p => { p.ProducerCode = "P-100"; p.FirstName = "Ann"; p.LastName = "Moss"; p.Login = "ann"; p.Password = "secret"; p.StatusId = 1; p.IsEnabled = true; p.IsDefault = true; });
            var office = New<IAgencyOffice>(o => { o.OfficeName = "Main Street"; o.OfficeCode = "ACME-1"; o.Address1 = "1 Main St"; o.City = "Springfield"; o.State = "IL"; o.PostalCode = "62701"; o.Producers = new List<IProducer> { producer }; });
            // The producer and office built above are nested into the agency here, so one
            // SaveAgency request carries the whole three-level tree.
            agencies.SaveAgency(Request(d => d.Agency = New<IAgency>(a => { a.DisplayName = "Acme Insurance"; a.AgencyCode = "ACME"; a.TaxId = "12-3456789"; a.RegionId = 1; a.IsEnabled = true; a.Offices = new List<IAgencyOffice> { office }; })));
            IAgency agency = agencies.SelectAgency(Request(d => { d.agencyId = 0; d.agencyCode = "ACME"; })).Data.Agency;
            var o1 = agency.Offices[0];
            var p1 = o1.Producers[0];
            Console.WriteLine($"Agency {agency.AgencyId} {agency.AgencyCode} {agency.DisplayName} tax id {agency.TaxId}; office {o1.OfficeCode} {o1.OfficeName}, {o1.Address1}, {o1.City} {o1.State} {o1.PostalCode}; "
                + $"producer {p1.ProducerCode} {p1.FirstName} {p1.LastName} ({p1.Login}/{p1.Password})");
            // The producer saved above has IsDefault set to true; the dynamic Producer is cast to
            // IProducer to read its code.
            Console.WriteLine($"Default producer of ACME: {((IProducer)agencies.GetDefaultProducer(Request(d => d.Code = "ACME")).Data.Producer).ProducerCode}");

            // e-signatures for the quote, and a third-party report stored encrypted and read back
            var signatures = locator.GetService<IESignatureService>();
            // Each request is built and sent within its own iteration, so the lambda sees that
            // iteration's key; both signatures go to the same quote.
            foreach (var key in new[] { "Application", "Exclusion" })
                signatures.InsertESignature(Request(d => d.ESignature = New<IESignature>(s => { s.QuoteId = quote.QuoteId; s.Key = key; s.Signature = "Jane Doe"; s.IPAddress = "127.0.0.1"; s.SignedOn = DateTimeOffset.Now; })));
            foreach (IESignature s in signatures.GetSignatures(Request(d => d.QuoteId = quote.QuoteId)).Data.ESignatures)
                Console.WriteLine($"Signature {s.ESignatureId} {s.Key} by {s.Signature} on {s.SignedOn}");
            var reports = locator.GetService<IReportHistoryPersistence>();
            // The value that InsertReportHistory returns goes straight into SelectReportHistory,
            // so the printed text can be compared with the string that was inserted.
            Console.WriteLine("Report read back: " + reports.SelectReportHistory(reports.InsertReportHistory(quote.QuoteId, "<mvr>clean record</mvr>", 1)));
        }
    }
}
