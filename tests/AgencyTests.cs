/*
 * Exercises the agency service end to end. Each test saves an agency with one office and one
 * default producer, then reads it back by id or code, through producer lists and searches, or
 * straight from the provider's rows. Every test instance makes its own agency code, so tests share
 * the database without seeing each other's rows. Lookups that find nothing are expected to answer
 * null, and saves are expected to fill in ids on the objects passed in.
 */
using System;
using System.Collections.Generic;
using CysaRio.AlmeLio.Entities;
using CysaRio.AlmeLio.Persistence;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Providers;
using CysaRio.Framework.Services;
using Xunit;

namespace CysaRio.AlmeLio.Tests
{
    public class AgencyTests
    {
        private readonly IAgencyService agencies = Portal.Locator.GetService<IAgencyService>();
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh ten-character code:
        /// "AG" plus the first 8 hex digits of a GUID. Office and producer codes append "-O", "-P"
        /// or "-Q" to it.
        /// </summary>
        private readonly string code = "AG" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Names, login and password all derive from first. For example, "Ann" gives DisplayName
        /// "Ann Moss", login "ann" and password "pw-Ann". Only isDefault marks a producer as the
        /// default one.
        /// </summary>
        private static Producer NewProducer(string code, string first, bool isDefault = false) => new Producer
        {
            ProducerCode = code, FirstName = first, LastName = "Moss", DisplayName = first + " Moss", Email = first + "@agency.test", Login = first.ToLower(),
            Password = "pw-" + first, StatusId = 1, IsEnabled = true, IsDefault = isDefault, CellPhone = "555-0101", Uuid = Guid.NewGuid().ToString()
        };

        /// <summary>
        /// Saves a full agency whose fixed field values the read-back tests compare against: one
        /// default office holding one default producer, Ann.
        /// </summary>
        private Agency Save()
        {
            var office = new AgencyOffice
            {
                OfficeName = "Main Street", OfficeCode = code + "-O", Address1 = "1 Main St", City = "Springfield", State = "IL", PostalCode = "62701",
                MailingAddress1 = "PO Box 9", MailingZip = "62702", Latitude = 39.7817, Longitude = -89.6501, LocationNumber = 3, StatusId = 1, IsEnabled = true,
                IsDefault = true, Producers = new List<IProducer> { NewProducer(code + "-P", "Ann", true) }
            };
            var agency = new Agency
            {
                DisplayName = "Acme Insurance " + code, AgencyCode = code, RegionId = 2, AgencyStatusId = 1, BusinessTypeId = 4, LicenseNumber = "LIC-77",
                TaxId = "12-3456789", TrustAccountNumber = "111222333", CommissionAccountNumber = "444555666", TrustRoutingNumber = "071000013",
                EandOExpirationDate = new DateTime(2027, 6, 30), DateAppointed = new DateTimeOffset(2020, 1, 15, 9, 0, 0, TimeSpan.FromHours(-6)),
                IsEnabled = true, DbaName = "Acme", Email = "acme@agency.test", AuthorityProfileId = 5, Offices = new List<IAgencyOffice> { office }
            };
            return Save(agency);
        }

        /// <summary>
        /// Fails the test at once if the service reports no success. The same object is returned
        /// because the save fills in its ids.
        /// </summary>
        private Agency Save(Agency agency)
        {
            Assert.True(agencies.SaveAgency(Portal.Request(d => d.Agency = agency)).Success);
            return agency;
        }

        /// <summary>
        /// Id 0 with a code looks the agency up by code; an id with a null code looks it up by id.
        /// </summary>
        private IAgency Select(int id, string agencyCode) => agencies.SelectAgency(Portal.Request(d => { d.agencyId = id; d.agencyCode = agencyCode; })).Data.Agency;

        private List<IProducer> Search(Action<dynamic> narrow) => agencies.SearchProducers(Portal.Request(d =>
        {
            // One chained assignment first sets every search filter to null, so each exists on the
            // dynamic request and is unset. narrow then sets only the filters a test cares about.
            d.ProducerCode = d.OfficeLocationCode = d.AgencyCode = d.AgencyName = d.Region = d.ProducerName = d.Status = null;
            narrow(d);
        })).Data.Producers;

        [Fact]
        public void ASavedAgencyComesBackByIdAndByCodeWithItsOfficeAndProducer()
        {
            var saved = Save();

            // The same assertions run for the lookup by id and the lookup by code. Both paths must
            // therefore return identical data, including the dates and the nested office and
            // producer.
            foreach (var agency in new[] { Select(saved.AgencyId, null), Select(0, code) })
            {
                Assert.Equal((saved.AgencyId, saved.DisplayName, code, 2, 4, "LIC-77", "12-3456789", "111222333", "444555666", "071000013"),
                    (agency.AgencyId, agency.DisplayName, agency.AgencyCode, agency.RegionId, agency.BusinessTypeId, agency.LicenseNumber, agency.TaxId,
                     agency.TrustAccountNumber, agency.CommissionAccountNumber, agency.TrustRoutingNumber));
                Assert.Equal((saved.EandOExpirationDate, saved.DateAppointed, 5), (agency.EandOExpirationDate, agency.DateAppointed, agency.AuthorityProfileId));
                var office = Assert.Single(agency.Offices);
                Assert.Equal((saved.Offices[0].OfficeId, saved.AgencyId, "Main Street", "1 Main St", "Springfield", "62701", "PO Box 9", "62702", 39.7817, -89.6501, 3, true),
                    (office.OfficeId, office.AgencyId, office.OfficeName, office.Address1, office.City, office.PostalCode, office.MailingAddress1, office.MailingZip,
                     office.Latitude, office.Longitude, office.LocationNumber, office.IsDefault));
                var producer = Assert.Single(office.Producers);
                Assert.Equal((office.OfficeId, saved.AgencyId, code + "-P", "Ann", "pw-Ann", "ann", true),
                    (producer.OfficeId, producer.AgencyId, producer.ProducerCode, producer.FirstName, producer.Password, producer.Login, producer.IsDefault));
            }
            // An office is found by its code when the id is 0 and no agency id is given.
            IAgencyOffice byCode = agencies.SelectAgencyOffice(Portal.Request(d => { d.agencyOfficeId = 0; d.agencyOfficeCode = code + "-O"; d.agencyId = null; })).Data.AgencyOffice;
            Assert.Equal(saved.Offices[0].OfficeId, byCode.OfficeId);
        }

        [Fact]
        public void ProducersAreSavedFoundByAgencyOfficeAndSearchAndTheDefaultOneIsAnswered()
        {
            var agency = Save();
            int officeId = agency.Offices[0].OfficeId;
            var bob = NewProducer(code + "-Q", "Bob");
            bob.AgencyId = agency.AgencyId;
            bob.OfficeId = officeId;
            Assert.True(agencies.SaveProducer(Portal.Request(d => d.Producer = bob)).Success);

            IProducer found = agencies.SelectProducer(Portal.Request(d => { d.producerId = 0; d.producerCode = code + "-Q"; d.agencyId = null; d.officeId = null; })).Data.Producer;
            Assert.Equal((bob.ProducerId, "Bob", "pw-Bob"), (found.ProducerId, found.FirstName, found.Password));
            List<IProducer> byAgency = agencies.SelectProducersByAgencyId(Portal.Request(d => d.agencyId = agency.AgencyId)).Data.Producers;
            List<IProducer> byOffice = agencies.SelectProducersByOfficeId(Portal.Request(d => d.officeId = officeId)).Data.Producers;
            // Two producers are expected: Ann, saved with the agency, and Bob, saved just above,
            // both in the same office.
            Assert.Equal(2, byAgency.Count);
            Assert.Equal(2, byOffice.Count);

            Assert.Equal(2, Search(d => d.AgencyCode = code).Count);
            // Every filter must match Bob at once: the full agency name, "Bob Mo" as part of his
            // name, region "SOUTH" for the saved RegionId 2, and the Active status. Ann's name
            // fails the name filter, so exactly one producer is left.
            Assert.Equal(bob.ProducerId, Assert.Single(Search(d => { d.AgencyName = "Acme Insurance " + code; d.ProducerName = "Bob Mo"; d.Region = "SOUTH"; d.Status = "Active"; })).ProducerId);
            Assert.Equal(2, Search(d => d.OfficeLocationCode = code + "-O").Count);

            // Expected to answer Ann, the producer saved with IsDefault true, not Bob.
            IServiceResponse response = agencies.GetDefaultProducer(Portal.Request(d => d.Code = code));
            Assert.True(response.Success);
            Assert.Equal(agency.Offices[0].Producers[0].ProducerId, ((IProducer)response.Data.Producer).ProducerId);
        }

        [Fact]
        public void TheNextAvailableCodeIsTheLowestFreeNumberFromTheStart()
        {
            var persistence = (AgencyPersistence)Portal.Locator.GetService<IAgencyPersistence>();
            // A random six-digit start keeps earlier runs' codes out of the way. With start
            // 123456, codes 123456 and 123457 are taken, so the answer is 123458. From the free
            // code 123459, the answer is 123459 itself.
            int start = new Random().Next(100000, 900000);
            persistence.SaveProducer(NewProducer(start.ToString(), "Cy"));
            persistence.SaveProducer(NewProducer((start + 1).ToString(), "Di"));

            Assert.Equal(start + 2, persistence.GetNextAvailableCode(start));
            Assert.Equal(start + 3, persistence.GetNextAvailableCode(start + 3));
        }

        [Fact]
        public void ASecondSaveUpdatesTheAgencyItsOfficeAndProducer()
        {
            // The second Save passes the same objects, which now hold their ids. The service must
            // therefore update the existing rows, and the Single asserts below catch any added
            // office or producer.
            var agency = Save();
            agency.DisplayName = "Renamed " + code;
            agency.TaxId = "98-7654321";
            agency.Offices[0].OfficeName = "Side Street";
            agency.Offices[0].Producers[0].Email = "new@agency.test";
            Save(agency);

            var read = Select(0, code);
            Assert.Equal((agency.AgencyId, "Renamed " + code, "98-7654321"), (read.AgencyId, read.DisplayName, read.TaxId));
            Assert.Equal("Side Street", Assert.Single(read.Offices).OfficeName);
            Assert.Equal("new@agency.test", Assert.Single(read.Offices[0].Producers).Email);
        }

        [Fact]
        public void AnOfficeReadWithoutProducersAndAnAgencyReadWithoutOfficesSaveAgain()
        {
            var saved = Save();
            IAgencyOffice office = agencies.SelectAgencyOffice(Portal.Request(d => { d.agencyOfficeId = saved.Offices[0].OfficeId; d.agencyOfficeCode = null; d.agencyId = null; })).Data.AgencyOffice;
            office.OfficeName = "Back Street";
            Assert.True(agencies.SaveAgencyOffice(Portal.Request(d => d.AgencyOffice = office)).Success);
            Assert.Equal("Back Street", Assert.Single(Select(saved.AgencyId, null).Offices).OfficeName);

            // Clearing the id and changing the code makes the next save create a second agency,
            // this one with no offices.
            saved.AgencyId = 0;
            saved.AgencyCode = code + "B";
            saved.Offices = new List<IAgencyOffice>();
            Save(saved);
            // The cast is needed because Save takes an Agency. The agency read back has no offices
            // and must still save again.
            var bare = (Agency)Select(0, code + "B");
            bare.DisplayName = "Bare " + code;
            Save(bare);
            Assert.Equal("Bare " + code, Select(bare.AgencyId, null).DisplayName);
        }

        [Fact]
        public void EncryptedFieldsAreCiphertextInTheDatabaseAndPlainWhenRead()
        {
            var agency = Save();
            var provider = Portal.Locator.GetService<IAgencyProvider>();
            // The provider answers raw rows, so these values are as stored in the database.
            var row = provider.SelectAgency(agency.AgencyId, null).Rows[0];
            var producer = provider.SelectProducer(agency.Offices[0].Producers[0].ProducerId, null, null, null).Rows[0];

            // Each of these columns must hold a string that differs from the plain value. The
            // service read below must give the plain values back.
            foreach (var (column, plain) in new[] { ("TaxId", "12-3456789"), ("TrustAccountNumber", "111222333"), ("CommissionAccountNumber", "444555666") })
                Assert.NotEqual(plain, Assert.IsType<string>(row[column]));
            Assert.NotEqual("pw-Ann", Assert.IsType<string>(producer["Password"]));
            var read = Select(agency.AgencyId, null);
            Assert.Equal(("12-3456789", "111222333", "444555666", "pw-Ann"), (read.TaxId, read.TrustAccountNumber, read.CommissionAccountNumber, read.Offices[0].Producers[0].Password));
        }

        [Fact]
        public void AKnownStatusOrRegionNarrowsTheSearchAndAnUnknownStatusDoesNot()
        {
            Save();

            // A search that matches nothing answers null, not an empty list.
            Assert.Null(Search(d => { d.AgencyCode = code; d.Status = "Inactive"; }));
            Assert.Null(Search(d => { d.AgencyCode = code; d.Region = "NORTH"; }));
            // An unknown status name is ignored as a filter, so Ann is still found.
            Assert.Single(Search(d => { d.AgencyCode = code; d.Status = "NoSuchStatus"; }));
        }

        [Fact]
        public void AnUnknownAgencyAnswersNullAfterAnotherWasSelectedByCode()
        {
            Save();
            // The known code is selected first, so the unknown code below follows a successful
            // lookup.
            Assert.NotNull(Select(0, code));

            Assert.Null(Select(0, "NO-" + code));
            // With no such agency there is no default producer, and the response must report
            // failure rather than throw.
            IServiceResponse response = agencies.GetDefaultProducer(Portal.Request(d => d.Code = "NO-" + code));
            Assert.False(response.Success);
            Assert.Null(Search(d => d.AgencyCode = "NO-" + code));
        }
    }
}
