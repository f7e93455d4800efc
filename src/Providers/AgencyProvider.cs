/*
 * Maps agency, office and producer reads and writes onto stored procedures in the Portal schema,
 * building on the SqlDataHelper base. Each data method follows the same path: NewSproc creates a
 * stored-procedure command, AddParameter attaches typed values, and ExecuteScalar<int>,
 * ExecuteNonQuery or FillTable runs it inside a using block that disposes the command. The
 * inherited Connection and ConnectionString are the shared state: NewConnection reuses the current
 * connection when the string matches and otherwise replaces it, while NewCommand creates one only
 * when nothing else supplies a connection or transaction. Select and search methods leave out any
 * filter whose value is zero, negative, null or empty, so the procedure receives no value for it.
 */
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using CysaRio.Framework.Providers;
using CysaRio.Helpers.Data;

namespace CysaRio.AlmeLio.Providers
{
    /// <summary>
    /// Implements IAgencyProvider on top of SqlDataHelper, so command creation, parameter binding
    /// and execution come from the base class. This class only adds lazy connection handling and
    /// the mapping of each method's arguments to procedure parameters.
    /// </summary>
    public class AgencyProvider : SqlDataHelper, IAgencyProvider
    {
        /// <summary>
        /// Reads the connection string named "Db" from the application configuration. If that entry
        /// is missing, the ConnectionStrings indexer returns null and reading its ConnectionString
        /// throws a NullReferenceException here. No connection object is created yet; that happens
        /// on first use through NewConnection or NewCommand.
        /// </summary>
        public AgencyProvider()
        {
            ConnectionString = ConfigurationManager.ConnectionStrings["Db"].ConnectionString;
        }

        /// <summary>
        /// Stores the given string unchanged and, like the default constructor, creates no
        /// connection until one is first needed.
        /// </summary>
        public AgencyProvider(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// Returns the cached Connection when its connection string equals the argument, compared
        /// case-insensitively under the current culture. Otherwise it records the new string and
        /// replaces Connection with a fresh, unopened SqlConnection. For example, a connection
        /// built from "Server=a;Database=b" is reused for "server=A;database=B", but a call with
        /// "Server=a;Database=c" produces a new instance.
        /// </summary>
        public override SqlConnection NewConnection(string connectionString)
        {
            // The null check comes first so the very first call does not read ConnectionString
            // from a connection that does not exist yet.
            if (Connection != null && Connection.ConnectionString.Equals(connectionString, System.StringComparison.CurrentCultureIgnoreCase))
            {
                return Connection;
            }

            // The string is stored before the connection is built, so later parameterless
            // NewConnection calls target the same database and return this instance instead of
            // building another.
            ConnectionString = connectionString;
            Connection = new SqlConnection(ConnectionString);
            return Connection;
        }

        /// <summary>
        /// Passes the current ConnectionString, which always matches the cached connection after
        /// the first call, so repeated calls hand back one shared SqlConnection rather than a new
        /// one each time.
        /// </summary>
        public override SqlConnection NewConnection()
        {
            return NewConnection(ConnectionString);
        }

        /// <summary>
        /// Makes sure a connection exists before the base class starts a transaction, since a
        /// transaction can only begin on a connection. Commands created afterwards through
        /// NewCommand are expected to share that connection and transaction.
        /// </summary>
        public void BeginTransaction()
        {
            if (Connection == null)
            {
                NewConnection();
            }
            base.BeginTransaction();
        }

        /// <summary>
        /// Creates a connection only when there is no cached Connection, no transaction and no
        /// explicit connection argument. In every other case the arguments are passed to the base
        /// NewCommand unchanged, so a caller-supplied connection or transaction always takes
        /// precedence over lazy creation.
        /// </summary>
        protected override SqlCommand NewCommand(string text, SqlConnection connection, SqlTransaction transaction)
        {
            if (Connection == null && transaction == null && connection == null)
            {
                connection = NewConnection();
            }

            return base.NewCommand(text, connection, transaction);
        }

        #region IDatabaseImpelementation Members

        /// <summary>
        /// Constant true, advertising to callers that this provider can run its commands within a
        /// transaction started by BeginTransaction.
        /// </summary>
        public bool SupportsTransactions
        {
            get { return true; }
        }

        #endregion

        #region IAgencyProvider Members

        /// <summary>
        /// Sends all twenty arguments to Portal.InsertAgency and returns the single value the
        /// procedure yields, typed as int by ExecuteScalar&lt;int&gt;. Parameter names and
        /// SqlDbTypes must match the procedure's signature. The nullable dates are handed to
        /// AddParameter as they are, so how a null becomes a database null is decided by that
        /// helper.
        /// </summary>
        public int InsertAgency(string displayName, string uuid, string agencyCode, int regionId, int agencyStatusId, int businessTypeId, string licenseNumber, string taxId, System.DateTime? eAndOExpirationDate, string trustAccountNumber, string trustRoutingNumber, string commissionAccountNumber, string commissionRoutingNumber, System.DateTimeOffset? dateAppointed, bool isDeleted, bool isEnabled, string DbaName, string PrimaryContactName, string Email, int authorityProfileId)
        {
            using (var cmd = NewSproc("Portal.InsertAgency"))
            {
                AddParameter(cmd, "@DisplayName", SqlDbType.VarChar, displayName);
                AddParameter(cmd, "@Uuid", SqlDbType.VarChar, uuid);
                AddParameter(cmd, "@AgencyCode", SqlDbType.VarChar, agencyCode);
                AddParameter(cmd, "@RegionId", SqlDbType.Int, regionId);
                AddParameter(cmd, "@AgencyStatusId", SqlDbType.Int, agencyStatusId);
                AddParameter(cmd, "@BusinessTypeId", SqlDbType.Int, businessTypeId);
                AddParameter(cmd, "@LicenseNumber", SqlDbType.VarChar, licenseNumber);
                AddParameter(cmd, "@TaxId", SqlDbType.VarChar, taxId);
                // This expiry date is bound as DateTime, which carries no offset, whereas
                // DateAppointed further down is bound as DateTimeOffset and keeps the offset it
                // was given.
                AddParameter(cmd, "@EandOExpirationDate", SqlDbType.DateTime, eAndOExpirationDate);
                AddParameter(cmd, "@TrustAccountNumber", SqlDbType.VarChar, trustAccountNumber);
                AddParameter(cmd, "@TrustRoutingNumber", SqlDbType.VarChar, trustRoutingNumber);
                AddParameter(cmd, "@CommissionAccountNumber", SqlDbType.VarChar, commissionAccountNumber);
                AddParameter(cmd, "@CommissionRoutingNumber", SqlDbType.VarChar, commissionRoutingNumber);
                AddParameter(cmd, "@DateAppointed", SqlDbType.DateTimeOffset, dateAppointed);
                AddParameter(cmd, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(cmd, "@IsEnabled", SqlDbType.Bit, isEnabled);
                AddParameter(cmd, "@DbaName", SqlDbType.VarChar, DbaName);
                AddParameter(cmd, "@PrimaryContactName", SqlDbType.VarChar, PrimaryContactName);
                AddParameter(cmd, "@Email", SqlDbType.VarChar, Email);
                AddParameter(cmd, "@AuthorityProfileId", SqlDbType.Int, authorityProfileId);

                // The scalar returned by the procedure becomes the method's result; how an empty
                // or non-integer result is handled is up to ExecuteScalar<int>.
                return ExecuteScalar<int>(cmd);
            }
        }

        public void UpdateAgency(int agencyId, string displayName, string uuid, string agencyCode, int regionId, int agencyStatusId, int businessTypeId, string licenseNumber, string taxId, System.DateTime? eAndOExpirationDate, string trustAccountNumber, string trustRoutingNumber, string commissionAccountNumber, string commissionRoutingNumber, System.DateTimeOffset? dateAppointed, bool isDeleted, bool isEnabled, string DbaName, string PrimaryContactName, string Email, int authorityProfileId)
        {
            using (var cmd = NewSproc("Portal.UpdateAgency"))
            {
                AddParameter(cmd, "@AgencyId", SqlDbType.Int, agencyId);
                AddParameter(cmd, "@DisplayName", SqlDbType.VarChar, displayName);
                AddParameter(cmd, "@Uuid", SqlDbType.VarChar, uuid);
                AddParameter(cmd, "@AgencyCode", SqlDbType.VarChar, agencyCode);
                AddParameter(cmd, "@RegionId", SqlDbType.Int, regionId);
                AddParameter(cmd, "@AgencyStatusId", SqlDbType.Int, agencyStatusId);
                AddParameter(cmd, "@BusinessTypeId", SqlDbType.Int, businessTypeId);
                AddParameter(cmd, "@LicenseNumber", SqlDbType.VarChar, licenseNumber);
                AddParameter(cmd, "@TaxId", SqlDbType.VarChar, taxId);
                AddParameter(cmd, "@EandOExpirationDate", SqlDbType.DateTime, eAndOExpirationDate);
                AddParameter(cmd, "@TrustAccountNumber", SqlDbType.VarChar, trustAccountNumber);
                AddParameter(cmd, "@TrustRoutingNumber", SqlDbType.VarChar, trustRoutingNumber);
                AddParameter(cmd, "@CommissionAccountNumber", SqlDbType.VarChar, commissionAccountNumber);
                AddParameter(cmd, "@CommissionRoutingNumber", SqlDbType.VarChar, commissionRoutingNumber);
                AddParameter(cmd, "@DateAppointed", SqlDbType.DateTimeOffset, dateAppointed);
                AddParameter(cmd, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(cmd, "@IsEnabled", SqlDbType.Bit, isEnabled);
                AddParameter(cmd, "@DbaName", SqlDbType.VarChar, DbaName);
                AddParameter(cmd, "@PrimaryContactName", SqlDbType.VarChar, PrimaryContactName);
                AddParameter(cmd, "@Email", SqlDbType.VarChar, Email);
                AddParameter(cmd, "@AuthorityProfileId", SqlDbType.Int, authorityProfileId);

                ExecuteNonQuery(cmd);
            }
        }

        public DataTable SelectAgency(int agencyId, string agencyCode)
        {
            using (var cmd = NewSproc("Portal.SelectAgencybyAgencyId"))
            {
                if (agencyId > 0)
                {
                    AddParameter(cmd, "@AgencyId", SqlDbType.Int, agencyId);
                }

                if (!string.IsNullOrEmpty(agencyCode))
                {
                    AddParameter(cmd, "@AgencyCode", SqlDbType.VarChar, agencyCode);
                }

                return FillTable(cmd);
            }
        }

        /// <summary>
        /// Sends all thirty-six office fields to Portal.InsertAgencyOffice and returns the
        /// procedure's scalar result as an int. The office and mailing address blocks are bound
        /// separately, with their coordinates as decimals and every other text field as VarChar.
        /// </summary>
        public int InsertAgencyOffice(int agencyId, string officeName, string officeCode, string primaryContact, string primaryContactEmail, string officeAddress1, string officeAddress2, string officeCity, string officeState, string officeZipCode, string officePhone, string officeFax, string mailingAddress1, string mailingAddress2, string mailingCity, string mailingState, string mailingZipCode, bool isDeleted, bool isEnabled, int locationNumber, int statusId, int regionId, string officeCounty, string mailingZipFour, string mailingCounty, double mailingLatitude, double mailingLongitude, string mailingPhoneNumber, string mailingFaxNumber, double officeLatitude, double officeLongitude, string officeZipFour, string uuid, bool inheritAgencyCode, bool isDefault, int authorityProfileId)
        {
            using (var cmd = NewSproc("Portal.InsertAgencyOffice"))
            {
                AddParameter(cmd, "@AgencyId", SqlDbType.Int, agencyId);
                AddParameter(cmd, "@OfficeName", SqlDbType.VarChar, officeName);
                AddParameter(cmd, "@OfficeCode", SqlDbType.VarChar, officeCode);
                AddParameter(cmd, "@PrimaryContact", SqlDbType.VarChar, primaryContact);
                AddParameter(cmd, "@PrimaryContactEmail", SqlDbType.VarChar, primaryContactEmail);
                AddParameter(cmd, "@OfficeAddress1", SqlDbType.VarChar, officeAddress1);
                AddParameter(cmd, "@OfficeAddress2", SqlDbType.VarChar, officeAddress2);
                AddParameter(cmd, "@OfficeCity", SqlDbType.VarChar, officeCity);
                AddParameter(cmd, "@OfficeState", SqlDbType.VarChar, officeState);
                AddParameter(cmd, "@OfficeZipCode", SqlDbType.VarChar, officeZipCode);
                AddParameter(cmd, "@OfficePhone", SqlDbType.VarChar, officePhone);
                AddParameter(cmd, "@OfficeFax", SqlDbType.VarChar, officeFax);
                AddParameter(cmd, "@MailingAddress1", SqlDbType.VarChar, mailingAddress1);
                AddParameter(cmd, "@MailingAddress2", SqlDbType.VarChar, mailingAddress2);
                AddParameter(cmd, "@MailingCity", SqlDbType.VarChar, mailingCity);
                AddParameter(cmd, "@MailingState", SqlDbType.VarChar, mailingState);
                AddParameter(cmd, "@MailingZipCode", SqlDbType.VarChar, mailingZipCode);
                AddParameter(cmd, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(cmd, "@IsEnabled", SqlDbType.Bit, isEnabled);
                AddParameter(cmd, "@LocationNumber", SqlDbType.Int, locationNumber);
                AddParameter(cmd, "@StatusId", SqlDbType.Int, statusId);
                AddParameter(cmd, "@RegionId", SqlDbType.Int, regionId);
                AddParameter(cmd, "@OfficeCounty", SqlDbType.VarChar, officeCounty);
                AddParameter(cmd, "@MailingZipFour", SqlDbType.VarChar, mailingZipFour);
                AddParameter(cmd, "@MailingCounty", SqlDbType.VarChar, mailingCounty);
                // The latitude and longitude arrive as double but are bound as SqlDbType.Decimal,
                // so each value is converted to decimal when the command runs.
                AddParameter(cmd, "@MailingLatitude", SqlDbType.Decimal, mailingLatitude);
                AddParameter(cmd, "@MailingLongitude", SqlDbType.Decimal, mailingLongitude);
                AddParameter(cmd, "@MailingPhoneNumber", SqlDbType.VarChar, mailingPhoneNumber);
                AddParameter(cmd, "@MailingFaxNumber", SqlDbType.VarChar, mailingFaxNumber);
                AddParameter(cmd, "@OfficeLatitude", SqlDbType.Decimal, officeLatitude);
                AddParameter(cmd, "@OfficeLongitude", SqlDbType.Decimal, officeLongitude);
                AddParameter(cmd, "@OfficeZipFour", SqlDbType.VarChar, officeZipFour);
                AddParameter(cmd, "@Uuid", SqlDbType.VarChar, uuid);
                AddParameter(cmd, "@InheritAgencyCode", SqlDbType.Bit, inheritAgencyCode);
                AddParameter(cmd, "@IsDefault", SqlDbType.Bit, isDefault);
                AddParameter(cmd, "@AuthorityProfileId", SqlDbType.Int, authorityProfileId);

                return ExecuteScalar<int>(cmd);
            }
        }

        public void UpdateAgencyOffice(int officeId, int agencyId, string officeName, string officeCode, string primaryContact, string primaryContactEmail, string officeAddress1, string officeAddress2, string officeCity, string officeState, string officeZipCode, string officePhone, string officeFax, string mailingAddress1, string mailingAddress2, string mailingCity, string mailingState, string mailingZipCode, bool isDeleted, bool isEnabled, int locationNumber, int statusId, int regionId, string officeCounty, string mailingZipFour, string mailingCounty, double mailingLatitude, double mailingLongitude, string mailingPhoneNumber, string mailingFaxNumber, double officeLatitude, double officeLongitude, string officeZipFour, string uuid, bool inheritAgencyCode, bool isDefault, int authorityProfileId)
        {
            using (var cmd = NewSproc("Portal.UpdateAgencyOffice"))
            {
                AddParameter(cmd, "@OfficeId", SqlDbType.Int, officeId);
                AddParameter(cmd, "@AgencyId", SqlDbType.Int, agencyId);
                AddParameter(cmd, "@OfficeName", SqlDbType.VarChar, officeName);
                AddParameter(cmd, "@OfficeCode", SqlDbType.VarChar, officeCode);
                AddParameter(cmd, "@PrimaryContact", SqlDbType.VarChar, primaryContact);
                AddParameter(cmd, "@PrimaryContactEmail", SqlDbType.VarChar, primaryContactEmail);
                AddParameter(cmd, "@OfficeAddress1", SqlDbType.VarChar, officeAddress1);
                AddParameter(cmd, "@OfficeAddress2", SqlDbType.VarChar, officeAddress2);
                AddParameter(cmd, "@OfficeCity", SqlDbType.VarChar, officeCity);
                AddParameter(cmd, "@OfficeState", SqlDbType.VarChar, officeState);
                AddParameter(cmd, "@OfficeZipCode", SqlDbType.VarChar, officeZipCode);
                AddParameter(cmd, "@OfficePhone", SqlDbType.VarChar, officePhone);
                AddParameter(cmd, "@OfficeFax", SqlDbType.VarChar, officeFax);
                AddParameter(cmd, "@MailingAddress1", SqlDbType.VarChar, mailingAddress1);
                AddParameter(cmd, "@MailingAddress2", SqlDbType.VarChar, mailingAddress2);
                AddParameter(cmd, "@MailingCity", SqlDbType.VarChar, mailingCity);
                AddParameter(cmd, "@MailingState", SqlDbType.VarChar, mailingState);
                AddParameter(cmd, "@MailingZipCode", SqlDbType.VarChar, mailingZipCode);
                AddParameter(cmd, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(cmd, "@IsEnabled", SqlDbType.Bit, isEnabled);
                AddParameter(cmd, "@LocationNumber", SqlDbType.Int, locationNumber);
                AddParameter(cmd, "@StatusId", SqlDbType.Int, statusId);
                AddParameter(cmd, "@RegionId", SqlDbType.Int, regionId);
                AddParameter(cmd, "@OfficeCounty", SqlDbType.VarChar, officeCounty);
                AddParameter(cmd, "@MailingZipFour", SqlDbType.VarChar, mailingZipFour);
                AddParameter(cmd, "@MailingCounty", SqlDbType.VarChar, mailingCounty);
                AddParameter(cmd, "@MailingLatitude", SqlDbType.Decimal, mailingLatitude);
                AddParameter(cmd, "@MailingLongitude", SqlDbType.Decimal, mailingLongitude);
                AddParameter(cmd, "@MailingPhoneNumber", SqlDbType.VarChar, mailingPhoneNumber);
                AddParameter(cmd, "@MailingFaxNumber", SqlDbType.VarChar, mailingFaxNumber);
                AddParameter(cmd, "@OfficeLatitude", SqlDbType.Decimal, officeLatitude);
                AddParameter(cmd, "@OfficeLongitude", SqlDbType.Decimal, officeLongitude);
                AddParameter(cmd, "@OfficeZipFour", SqlDbType.VarChar, officeZipFour);
                AddParameter(cmd, "@Uuid", SqlDbType.VarChar, uuid);
                AddParameter(cmd, "@InheritAgencyCode", SqlDbType.Bit, inheritAgencyCode);
                AddParameter(cmd, "@IsDefault", SqlDbType.Bit, isDefault);
                AddParameter(cmd, "@AuthorityProfileId", SqlDbType.Int, authorityProfileId);

                ExecuteNonQuery(cmd);
            }
        }

        public DataTable SelectAgencyOffice(int officeId, string officeCode, int? agencyId)
        {
            using (var cmd = NewSproc("Portal.SelectAgencyOfficeByOfficeId"))
            {
                if (officeId > 0)
                {
                    AddParameter(cmd, "@OfficeId", SqlDbType.Int, officeId);
                }

                if (!string.IsNullOrEmpty(officeCode))
                {
                    AddParameter(cmd, "OfficeCode", SqlDbType.VarChar, officeCode);
                }

                // A null agencyId fails this comparison without an exception, so the parameter is
                // skipped; zero and negative values are skipped as well.
                if (agencyId > 0)
                {
                    AddParameter(cmd, "@AgencyId", SqlDbType.Int, agencyId);
                }

                return FillTable(cmd);
            }
        }

        public DataTable SelectAgencyOfficesByAgencyId(int agencyId)
        {
            using (var cmd = NewSproc("Portal.SelectAgencyOfficesByAgencyId"))
            {
                if (agencyId > 0)
                {
                    AddParameter(cmd, "@AgencyId", SqlDbType.Int, agencyId);
                }

                return FillTable(cmd);
            }

        }

        /// <summary>
        /// Sends all eighteen producer fields to Portal.InsertProducer and returns the procedure's
        /// scalar result as an int. The login and password strings are bound as VarChar exactly as
        /// received, with no transformation in this method.
        /// </summary>
        public int InsertProducer(int agencyId, int officeId, int authorityProfileId, string producerCode, string cellPhone, string officePhone, string email, bool isEnabled, bool isDeleted, string login, string password, int statusId, string firstName, string lastName, string uuid, string displayName, bool inheritAgencyCode, bool isDefault)
        {
            using (var cmd = NewSproc("Portal.InsertProducer"))
            {
                AddParameter(cmd, "@AgencyId", SqlDbType.Int, agencyId);
                AddParameter(cmd, "@OfficeId", SqlDbType.Int, officeId);
                AddParameter(cmd, "@AuthorityProfileId", SqlDbType.Int, authorityProfileId);
                AddParameter(cmd, "@ProducerCode", SqlDbType.VarChar, producerCode);
                AddParameter(cmd, "@CellPhone", SqlDbType.VarChar, cellPhone);
                AddParameter(cmd, "@OfficePhone", SqlDbType.VarChar, officePhone);
                AddParameter(cmd, "@Email", SqlDbType.VarChar, email);
                AddParameter(cmd, "@IsEnabled", SqlDbType.Bit, isEnabled);
                AddParameter(cmd, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(cmd, "@Login", SqlDbType.VarChar, login);
                AddParameter(cmd, "@Password", SqlDbType.VarChar, password);
                AddParameter(cmd, "@StatusId", SqlDbType.Int, statusId);
                AddParameter(cmd, "@FirstName", SqlDbType.VarChar, firstName);
                AddParameter(cmd, "@LastName", SqlDbType.VarChar, lastName);
                AddParameter(cmd, "@Uuid", SqlDbType.VarChar, uuid);
                AddParameter(cmd, "@DisplayName", SqlDbType.VarChar, displayName);
                AddParameter(cmd, "@InheritAgencyCode", SqlDbType.Bit, inheritAgencyCode);
                AddParameter(cmd, "@IsDefault", SqlDbType.Bit, isDefault);

                return ExecuteScalar<int>(cmd);
            }
        }

        public void UpdateProducer(int producerId, int agencyId, int officeId, int authorityProfileId, string producerCode, string cellPhone, string officePhone, string email, bool isEnabled, bool isDeleted, string login, string password, int statusId, string firstName, string lastName, string uuid, string displayName, bool inheritAgencyCode, bool isDefault)
        {
            using (var cmd = NewSproc("Portal.UpdateProducer"))
            {
                AddParameter(cmd, "@ProducerId", SqlDbType.Int, producerId);
                AddParameter(cmd, "@AgencyId", SqlDbType.Int, agencyId);
                AddParameter(cmd, "@OfficeId", SqlDbType.Int, officeId);
                AddParameter(cmd, "@AuthorityProfileId", SqlDbType.Int, authorityProfileId);
                AddParameter(cmd, "@ProducerCode", SqlDbType.VarChar, producerCode);
                AddParameter(cmd, "@CellPhone", SqlDbType.VarChar, cellPhone);
                AddParameter(cmd, "@OfficePhone", SqlDbType.VarChar, officePhone);
                AddParameter(cmd, "@Email", SqlDbType.VarChar, email);
                AddParameter(cmd, "@IsEnabled", SqlDbType.Bit, isEnabled);
                AddParameter(cmd, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(cmd, "@Login", SqlDbType.VarChar, login);
                AddParameter(cmd, "@Password", SqlDbType.VarChar, password);
                AddParameter(cmd, "@StatusId", SqlDbType.Int, statusId);
                AddParameter(cmd, "@FirstName", SqlDbType.VarChar, firstName);
                AddParameter(cmd, "@LastName", SqlDbType.VarChar, lastName);
                AddParameter(cmd, "@Uuid", SqlDbType.VarChar, uuid);
                AddParameter(cmd, "@DisplayName", SqlDbType.VarChar, displayName);
                AddParameter(cmd, "@InheritAgencyCode", SqlDbType.Bit, inheritAgencyCode);
                AddParameter(cmd, "@IsDefault", SqlDbType.Bit, isDefault);

                ExecuteNonQuery(cmd);
            }
        }

        public DataTable SelectProducer(int producerId, string producerCode, int? officeId, int? agencyId)
        {
            using (var cmd = NewSproc("Portal.SelectProducerByProducerId"))
            {
                if (producerId > 0)
                {
                    AddParameter(cmd, "@ProducerId", SqlDbType.Int, producerId);
                }

                if (!string.IsNullOrEmpty(producerCode))
                {
                    AddParameter(cmd, "@ProducerCode", SqlDbType.VarChar, producerCode);
                }

                if (officeId > 0)
                {
                    AddParameter(cmd, "@OfficeId", SqlDbType.Int, officeId);
                }

                if (agencyId > 0)
                {
                    AddParameter(cmd, "@AgencyId", SqlDbType.Int, agencyId);
                }

                return FillTable(cmd);
            }
        }

        public DataTable SelectProducersByAgencyId(int agencyId)
        {
            using (var cmd = NewSproc("Portal.SelectProducersByAgencyId"))
            {
                if (agencyId > 0)
                {
                    AddParameter(cmd, "@agencyId", SqlDbType.Int, agencyId);
                }

                return FillTable(cmd);
            }

        }

        public DataTable SelectProducersByOfficeId(int officeId)
        {
            using (var cmd = NewSproc("Portal.SelectProducersByOfficeId"))
            {
                if (officeId > 0)
                {
                    AddParameter(cmd, "@OfficeId", SqlDbType.Int, officeId);
                }

                return FillTable(cmd);
            }

        }

        public DataTable SearchProducers(string producerCode,
            string officeLocationCode,
            string agencyCode,
            string agencyName,
            string region,
            string producerName,
            int statusId)
        {
            using (var cmd = NewSproc("Portal.SearchProducers"))
            {

                if (!string.IsNullOrEmpty(producerCode))
                {
                    AddParameter(cmd, "@ProducerCode", SqlDbType.VarChar, producerCode);
                }

                if (!string.IsNullOrEmpty(officeLocationCode))
                {
                    AddParameter(cmd, "@OfficeCode", SqlDbType.VarChar, officeLocationCode);
                }

                if (!string.IsNullOrEmpty(agencyCode))
                {
                    AddParameter(cmd, "@AgencyCode", SqlDbType.VarChar, agencyCode);
                }

                if (!string.IsNullOrEmpty(agencyName))
                {
                    AddParameter(cmd, "@AgencyName", SqlDbType.VarChar, agencyName);
                }

                if (!string.IsNullOrEmpty(region))
                {
                    AddParameter(cmd, "@RegionCode", SqlDbType.VarChar, region);
                }

                if (!string.IsNullOrEmpty(producerName))
                {
                    AddParameter(cmd, "@ProducerName", SqlDbType.VarChar, producerName);
                }

                // The test here is >= 0, not > 0 as it is for the ids, so a status of 0 is sent as
                // a real filter and only a negative value such as -1 turns the status filter off.
                if (statusId >= 0)
                {
                    AddParameter(cmd, "@StatusId", SqlDbType.Int, statusId);
                }

                return FillTable(cmd);
            }
        }

        public int GetNextAvailableCode(int startingCode = 0)
        {
            using (var cmd = NewSproc("Portal.GetNextAvailableCode"))
            {
                if (startingCode > 0)
                {
                    AddParameter(cmd, "@StartingCode", SqlDbType.Int, startingCode);
                }

                return ExecuteScalar<int>(cmd);
            }
        }

        public int GetDefaultProducer(string code)
        {
            using (var cmd = NewSproc("Portal.GetDefaultProducer"))
            {
                AddParameter(cmd, "@Code", SqlDbType.VarChar, code);

                return ExecuteScalar<int>(cmd);
            }
        }

        #endregion

    }
}
