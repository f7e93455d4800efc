/*
 * Saves and loads agencies, their offices and each office's producers through the provider layer,
 * which is reached as Layer and cast to AgencyProvider for connections and transactions.
 * SaveAgency walks the tree from the top down inside one transaction. At each level an id of 0
 * means insert and any other id means update, and each insert writes the new id back onto the
 * entity so the children saved after it carry it. Reads go the other way: SelectAgency resolves an
 * agency code through a static code-to-id map, tries the cache, then loads the agency row, its
 * offices and each office's producers. Tax id, account numbers and producer passwords pass through
 * Encrypt before being written.
 */
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Enums;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Providers;
using CysaRio.AlmeLio.Providers;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using CysaRio.Helpers;

namespace CysaRio.AlmeLio.Persistence
{
    /// <summary>
    /// Class: AgencyPersistance
    /// Agency related logic, and sql methods that pertains to agency related stuff.
    /// </summary>
    public partial class AgencyPersistence : AbstractPersistence, IAgencyPersistence
    {
        //get application service locator
        public readonly IServiceLocator Locator = ServiceLocator.Instance();

        //stored PVS agencyId maps
        protected static ConcurrentDictionary<string, int> maps = new ConcurrentDictionary<String, int>();

        /// <summary>
        /// Save Method
        /// </summary>
        /// <param name="agency">IAgency</param>
        public virtual void SaveAgency(IAgency agency)
        {
            // The key is built from the incoming id, so a new agency (id 0) clears "agencyid_0",
            // while an existing one drops its cached copy so the next SelectAgency reloads it.
            // This happens before and outside the transaction, so a rolled-back save still leaves
            // the entry cleared.
            string cacheKey = string.Format("agencyid_{0}", agency.AgencyId);
            this.cache.ClearCache(cacheKey);

            // The hard cast throws InvalidCastException if Layer is not an AgencyProvider. The
            // connection stays open for every agency, office and producer write below.
            var provider = (AgencyProvider)Layer;
            using (var p = provider.NewConnection())
            {
                // The transaction starts before any write and commits only after the last producer
                // is saved. A failure at any level reaches the catch and rolls back the whole
                // save.
                provider.BeginTransaction();
                try
                {
                    // InsertAgency assigns the generated id to agency.AgencyId, which the office
                    // loop relies on to link new offices to a new agency.
                    if (agency.AgencyId == 0)
                        InsertAgency(agency);
                    else
                        UpdateAgency(agency);

                    // A null Offices list counts as empty. Each office is stamped with the agency
                    // id before saving, so offices of a new agency point at the id just inserted.
                    foreach (var office in agency.Offices ?? new List<IAgencyOffice>())
                    {
                        office.AgencyId = agency.AgencyId;
                        SaveAgencyOffice(office);
                    }
                    provider.CommitTransaction();
                }
                catch (Exception e)
                {
                    // The rollback runs before the exception is rethrown to the caller, so no
                    // partial tree stays written.
                    provider.RollbackTransaction();
                    throw e;
                }
            }
        }


        #region Agency Methods

        /// <summary>
        /// Insert Agency Method
        /// </summary>
        /// <param name="agency">IAgency</param>
        /// <returns>int</returns>
        public int InsertAgency(IAgency agency)
        {
            // The returned id is written onto the passed entity, so the caller's object changes.
            // TaxId, TrustAccountNumber and CommissionAccountNumber are encrypted, and the routing
            // numbers go as they are.
            agency.AgencyId = Layer.InsertAgency(agency.DisplayName, agency.Uuid, agency.AgencyCode, agency.RegionId, agency.AgencyStatusId, agency.BusinessTypeId,
                                                 agency.LicenseNumber, Encrypt(agency.TaxId), agency.EandOExpirationDate, Encrypt(agency.TrustAccountNumber),
                                                 agency.TrustRoutingNumber, Encrypt(agency.CommissionAccountNumber), agency.CommissionRoutingNumber, agency.DateAppointed,
                                                 agency.IsDeleted, agency.IsEnabled, agency.DbaName, agency.PrimaryContactName, agency.Email, agency.AuthorityProfileId);
            return agency.AgencyId;
        }

        /// <summary>
        /// Update Agency Method
        /// </summary>
        /// <param name="agency">IAgency</param>
        public void UpdateAgency(IAgency agency)
        {
            // The argument order matches InsertAgency, with AgencyId first, and the same three
            // fields are encrypted, so updated rows keep the stored format that inserts use.
            Layer.UpdateAgency(agency.AgencyId, agency.DisplayName, agency.Uuid, agency.AgencyCode, agency.RegionId, agency.AgencyStatusId,
                               agency.BusinessTypeId, agency.LicenseNumber, Encrypt(agency.TaxId), agency.EandOExpirationDate,
                               Encrypt(agency.TrustAccountNumber), agency.TrustRoutingNumber, Encrypt(agency.CommissionAccountNumber),
                               agency.CommissionRoutingNumber, agency.DateAppointed, agency.IsDeleted, agency.IsEnabled, agency.DbaName,
                               agency.PrimaryContactName, agency.Email, agency.AuthorityProfileId);
        }

        /// <summary>
        /// Select Agency Method
        /// </summary>
        /// <param name="agencyId">int</param>
        /// <param name="agencyCode">String</param>
        /// <returns>IAgency</returns>
        public virtual IAgency SelectAgency(int agencyId, string agencyCode)
        {
            //see if we have statically stored agencycode mappings
            //this is because PVS doesn't know about agencyid's, so it uses
            //pvs agencycode instead. to lower sql executions, we try to cache it
            if (agencyId == 0 && maps.TryGetValue(agencyCode, out int v))
                agencyId = v;

            //try to fetch item from cache
            var cacheKey = string.Format("agencyid_{0}", agencyId);
            // The key uses the id after code resolution. For example, a call with (0, "X") when
            // the map holds "X"→7 looks up "agencyid_7". With no mapping it looks up "agencyid_0"
            // and then queries by code. A hit returns at once and skips the query and the map
            // update.
            IAgency output = this.FromCache<IAgency>(cacheKey);
            if (output != null) return output;

            // One connection covers the agency query and the nested office and producer queries
            // made through SelectAgencyOfficesByAgencyId.
            using (var p = ((AgencyProvider)Layer).NewConnection())
            {
                //attempt sql exe
                var data = Layer.SelectAgency(agencyId, agencyCode);

                //if nothing, output nothing
                if (data.IsNullOrEmpty()) return null;

                //else the first element from table is what we need
                output = BuildAgency(data.Rows[0]);

                //select child offices as well
                output.Offices = SelectAgencyOfficesByAgencyId(output.AgencyId);
            }

            //save this mapping
            maps[output.AgencyCode] = output.AgencyId;

            //save item to cache
            this.ToCache<IAgency>(string.Format("agencyid_{0}", output.AgencyId), output);

            //returned shouldn't be null
            return output;
        }

        #endregion

        #region Agency Office Methods

        /// <summary>
        /// Save methods
        /// </summary>
        /// <param name="Office">RAgencyOffice</param>
        public virtual void SaveAgencyOffice(IAgencyOffice office)
        {
            //actually make sure it's partial save, because it might be
            //that office with id = 0 is passed up in full entity form
            if (office.OfficeId == 0)
                InsertAgencyOffice(office);
            else
                UpdateAgencyOffice(office);

            // A null Producers list counts as empty. The office id copied here is the one
            // InsertAgencyOffice has just assigned when the office was new.
            foreach (var producer in office.Producers ?? new List<IProducer>())
            {
                producer.AgencyId = office.AgencyId;
                producer.OfficeId = office.OfficeId;
                SaveProducer(producer);
            }
        }

        /// <summary>
        /// Insert Method
        /// </summary>
        /// <param name="Office">RAgencyOffice</param>
        /// <returns>int</returns>
        public virtual int InsertAgencyOffice(IAgencyOffice office)
        {
            // The new id is written back onto the office, which SaveAgencyOffice then copies to
            // its producers.
            office.OfficeId = Layer.InsertAgencyOffice(office.AgencyId, office.OfficeName, office.OfficeCode, office.PrimaryContact, office.PrimaryContactEmail, office.Address1,
                                                       office.Address2, office.City, office.State, office.PostalCode, office.OfficePhone, office.OfficeFax,
                                                       office.MailingAddress1, office.MailingAddress2, office.MailingCity, office.MailingState, office.MailingZip, office.IsDeleted,
                                                       office.IsEnabled, office.LocationNumber, office.StatusId, office.RegionId, office.County, office.MailingZipFour,
                                                       office.MailingCounty, office.MailingLatitude, office.MailingLongitude, office.MailingPhoneNumber,
                                                       office.MailingFaxNumber, office.Latitude, office.Longitude, office.ZipFour, office.Uuid, office.InheritAgencyCode,
                                                       office.IsDefault, office.AuthorityProfileId);
            return office.OfficeId;
        }

        /// <summary>
        /// Update Method
        /// </summary>
        /// <param name="Office">RAgencyOffice</param>
        public virtual void UpdateAgencyOffice(IAgencyOffice office)
        {
            // The argument list matches InsertAgencyOffice's order, with OfficeId first.
            Layer.UpdateAgencyOffice(office.OfficeId, office.AgencyId, office.OfficeName, office.OfficeCode, office.PrimaryContact, office.PrimaryContactEmail, office.Address1,
                                     office.Address2, office.City, office.State, office.PostalCode, office.OfficePhone, office.OfficeFax, office.MailingAddress1,
                                     office.MailingAddress2, office.MailingCity, office.MailingState, office.MailingZip, office.IsDeleted, office.IsEnabled,
                                     office.LocationNumber, office.StatusId, office.RegionId, office.County, office.MailingZipFour, office.MailingCounty, office.MailingLatitude,
                                     office.MailingLongitude, office.MailingPhoneNumber, office.MailingFaxNumber, office.Latitude, office.Longitude, office.ZipFour, office.Uuid,
                                     office.InheritAgencyCode, office.IsDefault, office.AuthorityProfileId);
        }

        /// <summary>
        /// Select Method
        /// </summary>
        /// <param name="OfficeId">int</param>
        /// <param name="OfficeCode">String</param>
        /// <param name="AgencyId">Nullable(Of Integer)</param>
        /// <returns>RAgencyOffice</returns>
        public virtual IAgencyOffice SelectAgencyOffice(int agencyOfficeId, string agencyOfficeCode, int? agencyId)
        {
            // Only the first returned row is built. Any further matches are ignored.
            var data = Layer.SelectAgencyOffice(agencyOfficeId, agencyOfficeCode, agencyId);
            if (data.IsNullOrEmpty()) return null;
            return BuildAgencyOffice(data.Rows[0]);
        }

        /// <summary>
        /// This returns a fully loaded office list with producers attached, and it is used by
        /// SelectAgency for agency.Offices.
        /// </summary>
        public virtual List<IAgencyOffice> SelectAgencyOfficesByAgencyId(int agencyId)
        {
            var table = Layer.SelectAgencyOfficesByAgencyId(agencyId);
            // When there are no rows the result is null, not an empty list, so callers such as
            // SaveAgency must treat null Offices as empty.
            if (table.IsNullOrEmpty()) return null;
            var list = new List<IAgencyOffice>();
            for (var i = 0; i < table.Rows.Count; i++)
            {
                var office = BuildAgencyOffice(table.Rows[i]);
                // Each office costs one more query for its producers. An office with no producers
                // gets null rather than an empty list.
                office.Producers = SelectProducersByOfficeId(office.OfficeId);
                list.Add(office);
            }
            return list;
        }

        #endregion


        #region Producer Methods

        /// <summary>
        /// Save Method
        /// </summary>
        /// <param name="Producer">RProducer</param>
        public virtual void SaveProducer(IProducer producer)
        {
            // Id 0 marks a new producer. Its AgencyId and OfficeId must already be set, as
            // SaveAgencyOffice does.
            if (producer.ProducerId == 0)
                InsertProducer(producer);
            else
                UpdateProducer(producer);
        }

        /// <summary>
        /// Insert Method
        /// </summary>
        /// <param name="Producer">RProducer</param>
        /// <returns>int</returns>
        public int InsertProducer(IProducer producer)
        {
            // The password is encrypted before it is stored. The returned id is assigned to
            // producer.ProducerId on the passed entity.
            producer.ProducerId = Layer.InsertProducer(producer.AgencyId, producer.OfficeId, producer.AuthorityProfileId, producer.ProducerCode, producer.CellPhone,
                                                       producer.OfficePhone, producer.Email, producer.IsEnabled, producer.IsDeleted, producer.Login,
                                                       Encrypt(producer.Password), producer.StatusId, producer.FirstName, producer.LastName, producer.Uuid,
                                                       producer.DisplayName, producer.InheritAgencyCode, producer.IsDefault);
            return producer.ProducerId;
        }

        /// <summary>
        /// Update Method
        /// </summary>
        /// <param name="Producer">RProducer</param>
        public void UpdateProducer(IProducer producer)
        {
            // The password is encrypted again on every update, so the entity must hold the plain
            // value and not the stored one.
            Layer.UpdateProducer(producer.ProducerId, producer.AgencyId, producer.OfficeId, producer.AuthorityProfileId, producer.ProducerCode, producer.CellPhone,
                                 producer.OfficePhone, producer.Email, producer.IsEnabled, producer.IsDeleted, producer.Login, Encrypt(producer.Password),
                                 producer.StatusId, producer.FirstName, producer.LastName, producer.Uuid, producer.DisplayName, producer.InheritAgencyCode, producer.IsDefault);
        }

        /// <summary>
        /// Select Method
        /// </summary>
        /// <param name="ProducerId">int</param>
        /// <param name="ProducerCode">String</param>
        /// <param name="AgencyId">Nullable(Of Integer)</param>
        /// <param name="OfficeId">Nullable(Of Integer)</param>
        /// <returns>RProducer</returns>
        public IProducer SelectProducer(int producerId, string producerCode, int? agencyId, int? officeId)
        {
            // Layer takes officeId before agencyId, the reverse of this method's parameter order.
            // Only the first row is used.
            var data = Layer.SelectProducer(producerId, producerCode, officeId, agencyId);
            if (data.IsNullOrEmpty()) return null;
            return BuildProducer(data.Rows[0]);
        }

        public List<IProducer> SelectProducersByAgencyId(int agencyId)
        {
            var table = Layer.SelectProducersByAgencyId(agencyId);

            // When there are no rows the result is null, not an empty list.
            if (table.IsNullOrEmpty()) return null;
            var list = new List<IProducer>();
            for (var i = 0; i < table.Rows.Count; i++)
                list.Add(BuildProducer(table.Rows[i]));
            return list;
        }

        /// <summary>
        /// Select By Office Id Method
        /// </summary>
        /// <param name="OfficeId">int</param>
        /// <returns>List(Of RProducer)</returns>
        public virtual List<IProducer> SelectProducersByOfficeId(int officeId)
        {
            var table = Layer.SelectProducersByOfficeId(officeId);
            // When there are no rows the result is null, not an empty list.
            // SelectAgencyOfficesByAgencyId stores that null on the office.
            if (table.IsNullOrEmpty()) return null;
            var list = new List<IProducer>();
            for (var i = 0; i < table.Rows.Count; i++)
                list.Add(BuildProducer(table.Rows[i]));
            return list;
        }

        public virtual List<IProducer> SearchProducers(string producerCode, string officeLocationCode, string agencyCode, string agencyName, string region, string producerName, string status)
        {
            // The free-text status becomes an AgencyStatuses value, or -1 when it is missing or
            // unrecognised.
            var statusId = GetAgencyStatus(status);
            var table = Layer.SearchProducers(producerCode, officeLocationCode, agencyCode, agencyName, region, producerName, statusId);
            // When there are no matches the result is null, not an empty list.
            if (table.IsNullOrEmpty()) return null;
            var list = new List<IProducer>();
            for (var i = 0; i < table.Rows.Count; i++)
                list.Add(BuildProducer(table.Rows[i]));
            return list;
        }

        private int GetAgencyStatus(string status)
        {
            // -1 stands for every status and is kept whenever parsing is skipped or fails.
            var statusId = -1; // All
            if (!string.IsNullOrEmpty(status))
                try
                {
                    // Enum.Parse is case-sensitive and also accepts numeric text. "3" becomes 3
                    // even if no member has that value, and an unknown name throws, which the
                    // empty catch swallows so -1 stays.
                    statusId = (int)Enum.Parse(typeof(AgencyStatuses), status);
                }
                catch (Exception)
                {
                }
            return statusId;
        }

        /// <summary>
        /// Passes straight to the provider. The default starting code is 0.
        /// </summary>
        public virtual int GetNextAvailableCode(int startingCode = 0) => Layer.GetNextAvailableCode(startingCode);

        #endregion


        public virtual IProducer GetDefaultProducer(string code)
        {
            // The provider returns a producer id for the code. Any value below 1 means none was
            // found.
            var id = Layer.GetDefaultProducer(code);
            if (id < 1) return null;

            // A second query loads the full producer by id alone, with an empty code and no agency
            // or office filter.
            return SelectProducer(id, "", null, null);
        }
    }

}
