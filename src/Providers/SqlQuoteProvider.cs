/*
 * Maps the parts of a quote onto Portal stored procedures, one method per procedure: the quote
 * itself, insureds, drivers, licenses, violations, vehicles, coverages, claims, payment plans,
 * fees, underwriting data, documents, validations and metadata. Each method builds a command with
 * NewSproc in a using block and binds its arguments by name and explicit SqlDbType through
 * AddParameter. Inserts then return ExecuteScalar<int>, updates call ExecuteNonQuery, and selects
 * and Search return FillTable's DataTable. All calls share the inherited Connection and
 * ConnectionString; NewCommand or BeginTransaction create the connection when none exists, and
 * NewConnection reuses it. No method deletes rows: IsDeleted and ShowDeleted bits carry deletion
 * state. Dates at or below a cutoff, and an unset answer, are left off some calls.
 */
using CysaRio.Framework.Providers;
using CysaRio.Helpers.Data;
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace CysaRio.AlmeLio.Providers
{
    /// <summary>
    /// Every command path reads or replaces the inherited Connection, so an instance carries one
    /// shared connection object from call to call. Two instances built from the same connection
    /// string each build their own SqlConnection in NewConnection and do not share one.
    /// </summary>
    public class SqlQuoteProvider : SqlDataHelper, IQuoteDataProvider, IQuoteSeeker
    {
        /// <summary>
        /// Takes its connection string from the entry named Db in the application configuration.
        /// Only the string is stored; no SqlConnection is built here, so construction does not
        /// reach the database.
        /// </summary>
        public SqlQuoteProvider()
            : base()
        {
            // ConfigurationManager.ConnectionStrings returns null for a name that has no entry, so
            // a configuration without Db makes this line throw NullReferenceException, and the
            // provider is never constructed.
            this.ConnectionString = ConfigurationManager.ConnectionStrings["Db"].ConnectionString;
        }
        /// <summary>
        /// Stores the given string without checking it. The string is parsed only later, when
        /// NewConnection passes it to the SqlConnection constructor, which throws ArgumentException
        /// for a badly formed value.
        /// </summary>
        public SqlQuoteProvider(string connectionString)
            : base()
        {
            this.ConnectionString = connectionString;
        }
        /// <summary>
        /// Returns the shared Connection when one exists and was built from an equal string,
        /// compared ignoring case under the current culture. Otherwise it replaces both
        /// ConnectionString and Connection with the new string and a new SqlConnection. For
        /// example, the same string arriving in different letter case reuses the existing object,
        /// while a string naming another database produces a fresh one. A new SqlConnection is
        /// returned unopened, because its constructor does not open it.
        /// </summary>
        public override SqlConnection NewConnection(string connectionString)
        {
            // The null test comes first so that the short-circuiting && never reads
            // ConnectionString from a connection that does not exist.
            if (Connection != null && Connection.ConnectionString.Equals(connectionString, StringComparison.CurrentCultureIgnoreCase))
            {
                return Connection;
            }
            else
            {
                // ConnectionString is set before the connection is built. That way the
                // parameterless overload later compares against the same string this connection
                // was made from.
                ConnectionString = connectionString;
                // Any earlier Connection reference is replaced here. Every later command that
                // relies on the shared field uses this new object.
                Connection = new SqlConnection(ConnectionString);
                return Connection;
            }
        }
        /// <summary>
        /// Delegates with the stored ConnectionString. It creates a connection only when none
        /// exists yet, or when the stored string no longer matches the existing connection's own
        /// string; otherwise the current Connection comes back unchanged.
        /// </summary>
        public override SqlConnection NewConnection()
        {
            return NewConnection(ConnectionString);
        }

        /// <summary>
        /// Ensures Connection is set before handing off to the base class's BeginTransaction; when
        /// a connection already exists it hands off at once. The method is declared without
        /// override, so a call through a variable typed as SqlDataHelper runs the base method
        /// directly and skips this null check.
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
        /// Supplies a connection only when the shared Connection, the transaction and the passed
        /// connection are all null, which is the state of a fresh instance on its first command.
        /// Any other combination goes to the base unchanged, so a connection or transaction
        /// supplied by the caller is never swapped out here.
        /// </summary>
        protected override SqlCommand NewCommand(string text, SqlConnection connection, SqlTransaction transaction)
        {
            if (Connection == null && transaction == null && connection == null)
            {
                // The new connection is assigned to the parameter, so the base NewCommand receives
                // it. Because NewConnection also stored it in Connection, the next call finds
                // Connection set and skips this branch.
                connection = NewConnection();
            }
            return base.NewCommand(text, connection, transaction);
        }

        /// <summary>
        /// Reports a fixed true. It does not look at Connection or at whether a transaction is in
        /// progress.
        /// </summary>
        public bool SupportsTransactions
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Sends the values of one additional interest, tied to a vehicle by vehicleId, to
        /// Portal.InsertAdditionalInterest and returns the int that ExecuteScalar&lt;int&gt;
        /// produces. Four parameters are ints and nine are strings. A positional caller that swaps
        /// two of the same type, for example listId and interestTypeId, still compiles and sends
        /// each value under the other's name.
        /// </summary>
        public virtual int InsertAdditionalInterest(int vehicleId
            , int listId
            , string address1
            , string address2
            , string city
            , string county
            , string state
            , string postalCode
            , int interestTypeId
            , bool isDeleted
            , string Uuid
            , string name
            , string zipFour
            , int diamondId)
        {
            // The using block disposes the command when the method leaves it, whether through the
            // return inside the block or through an exception. Every method below uses the same
            // pattern.
            using (var sqlCommand = NewSproc("Portal.InsertAdditionalInterest"))
            {
                // Each value is bound under an explicit @-prefixed name, and these names must
                // match the parameter names the procedure declares. Renaming one side without the
                // other breaks the call at run time, not at compile time.
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, vehicleId);
                AddParameter(sqlCommand, "@ListId", SqlDbType.Int, listId);
                AddParameter(sqlCommand, "@InterestTypeId", SqlDbType.Int, interestTypeId);
                AddParameter(sqlCommand, "@Address1", SqlDbType.VarChar, address1);
                AddParameter(sqlCommand, "@Address2", SqlDbType.VarChar, address2);
                AddParameter(sqlCommand, "@City", SqlDbType.VarChar, city);
                AddParameter(sqlCommand, "@County", SqlDbType.VarChar, county);
                AddParameter(sqlCommand, "@State", SqlDbType.VarChar, state);
                AddParameter(sqlCommand, "@PostalCode", SqlDbType.VarChar, postalCode);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Int, isDeleted);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, Uuid);
                AddParameter(sqlCommand, "@Name", SqlDbType.VarChar, name);
                AddParameter(sqlCommand, "@ZipFour", SqlDbType.VarChar, zipFour);
                AddParameter(sqlCommand, "@DiamondId", SqlDbType.Int, diamondId);

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        public virtual DataTable SelectAdditionalInterestsByVehicleId(int vehicleId, bool showDeleted = false)
        {
            using (var sqlCommand = NewSproc("Portal.SelectAdditionalInterestsByVehicleId"))
            {
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, vehicleId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Sends every field of an additional interest again, plus additionalInterestId to identify
        /// it. There is no partial form of this call: a caller changing one field still has to
        /// supply current values for all the other fields, because all of them are sent.
        /// </summary>
        public virtual void UpdateAdditionalInterest(int additionalInterestId
            , int vehicleId
            , int listId
            , string address1
            , string address2
            , string city
            , string county
            , string state
            , string postalCode
            , int interestTypeId
            , bool isDeleted
            , string Uuid
            , string name
            , string zipFour
            , int diamondId)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateAdditionalInterest"))
            {
                AddParameter(sqlCommand, "@AdditionalInterestId", SqlDbType.Int, additionalInterestId);
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, vehicleId);
                AddParameter(sqlCommand, "@ListId", SqlDbType.Int, listId);
                AddParameter(sqlCommand, "@Address1", SqlDbType.VarChar, address1);
                AddParameter(sqlCommand, "@Address2", SqlDbType.VarChar, address2);
                AddParameter(sqlCommand, "@City", SqlDbType.VarChar, city);
                AddParameter(sqlCommand, "@County", SqlDbType.VarChar, county);
                AddParameter(sqlCommand, "@State", SqlDbType.VarChar, state);
                AddParameter(sqlCommand, "@PostalCode", SqlDbType.VarChar, postalCode);
                AddParameter(sqlCommand, "@InterestTypeId", SqlDbType.Int, interestTypeId);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Int, isDeleted);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, Uuid);
                AddParameter(sqlCommand, "@Name", SqlDbType.VarChar, name);
                AddParameter(sqlCommand, "@ZipFour", SqlDbType.VarChar, zipFour);
                AddParameter(sqlCommand, "@DiamondId", SqlDbType.Int, diamondId);

                // The result of ExecuteNonQuery is not passed back, so this method gives the
                // caller no sign of whether the id matched a row.
                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Reads the attachments stored for a quote. Unlike most readers here it is not virtual, so
        /// a subclass cannot override it, and showDeleted has no default and must be passed on
        /// every call.
        /// </summary>
        public DataTable SelectPolicyAttachmentsByQuoteId(int QuoteId, bool showDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.SelectPolicyAttachmentsByQuoteId"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, QuoteId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Records one attachment of a quote, given its file name, size, URL and deleted flag, and
        /// returns ExecuteScalar&lt;int&gt;'s value.
        /// </summary>
        public virtual int InsertPolicyAttachments(int QuoteId, string FileName, long FileSize, string Url, bool IsDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.InsertPolicyAttachments"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, QuoteId);
                AddParameter(sqlCommand, "@FileName", SqlDbType.VarChar, FileName);
                // FileSize is a long sent as BigInt, so sizes beyond the Int limit of
                // 2,147,483,647 fit. A 3,000,000,000-byte file, for instance, is carried without
                // truncation.
                AddParameter(sqlCommand, "@FileSize", SqlDbType.BigInt, FileSize);
                AddParameter(sqlCommand, "@Url", SqlDbType.VarChar, Url);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, IsDeleted);
                return ExecuteScalar<int>(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites every field of the attachment identified by AttachmentId. Marking an attachment
        /// deleted also goes through this call, with IsDeleted true, since the class has no delete
        /// method.
        /// </summary>
        public virtual void UpdatePolicyAttachments(int AttachmentId, int QuoteId, string FileName, long FileSize, string Url, bool IsDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.UpdatePolicyAttachments"))
            {
                AddParameter(sqlCommand, "@AttachmentId", SqlDbType.Int, AttachmentId);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, QuoteId);
                AddParameter(sqlCommand, "@FileName", SqlDbType.VarChar, FileName);
                AddParameter(sqlCommand, "@FileSize", SqlDbType.BigInt, FileSize);
                AddParameter(sqlCommand, "@Url", SqlDbType.VarChar, Url);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, IsDeleted);
                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Sends the values describing one claim against a quote to Portal.InsertClaim and returns
        /// ExecuteScalar&lt;int&gt;'s value. Six of the arguments are bools sent as Bit, so in a
        /// positional call two of them can be swapped without a compile error.
        /// </summary>
        public virtual int InsertClaim(int quoteId
            , string uuid
            , string carrierId
            , string claimAssociation
            , int claimSequenceNumber
            , string claimNumber
            , string CLUEFileNumber
            , string atFaultIndicator
            , bool driverChallengeable
            , bool faultChallengeable
            , bool chargeable
            , DateTime lossDate
            , bool isSubject
            , bool violationAssigned
            , int sourceId
            , string vehicleMake
            , string vehicleModel
            , string vehicleVIN
            , int policyHolderNumber
            , int operatorNumber
            , bool isDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.InsertClaim"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, uuid);
                AddParameter(sqlCommand, "@CarrierId", SqlDbType.VarChar, carrierId);
                AddParameter(sqlCommand, "@ClaimAssociation", SqlDbType.VarChar, claimAssociation);
                AddParameter(sqlCommand, "@ClaimSequenceNumber", SqlDbType.Int, claimSequenceNumber);
                AddParameter(sqlCommand, "@ClaimNumber", SqlDbType.VarChar, claimNumber);
                AddParameter(sqlCommand, "@CLUEFileNumber", SqlDbType.VarChar, CLUEFileNumber);
                AddParameter(sqlCommand, "@AtFaultIndicator", SqlDbType.VarChar, atFaultIndicator);
                AddParameter(sqlCommand, "@DriverChallengeable", SqlDbType.Bit, driverChallengeable);
                AddParameter(sqlCommand, "@FaultChallenageable", SqlDbType.Bit, faultChallengeable);
                AddParameter(sqlCommand, "@Chargeable", SqlDbType.Bit, chargeable);
                // lossDate is sent on every call as DateTime, whose SQL range starts at
                // 1753-01-01, so it has to hold a real date. DateTime's default of 0001-01-01 lies
                // outside that range.
                AddParameter(sqlCommand, "@LossDate", SqlDbType.DateTime, lossDate);
                AddParameter(sqlCommand, "@IsSubject", SqlDbType.Bit, isSubject);
                AddParameter(sqlCommand, "@ViolationAssigned", SqlDbType.Bit, violationAssigned);
                AddParameter(sqlCommand, "@SourceId", SqlDbType.Int, sourceId);
                AddParameter(sqlCommand, "@VehicleMake", SqlDbType.VarChar, vehicleMake);
                AddParameter(sqlCommand, "@VehicleModel", SqlDbType.VarChar, vehicleModel);
                AddParameter(sqlCommand, "@VehicleVIN", SqlDbType.VarChar, vehicleVIN);
                AddParameter(sqlCommand, "@PolicyHolderNumber", SqlDbType.Int, policyHolderNumber);
                AddParameter(sqlCommand, "@OperatorNumber", SqlDbType.Int, operatorNumber);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);


                return ExecuteScalar<int>(sqlCommand);
            }
        }

        public virtual DataTable SelectClaimsByQuoteId(int quoteId, bool showDeleted = false)
        {
            using (var sqlCommand = NewSproc("Portal.SelectClaimsByQuoteId"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites every field of the claim identified by claimId, with the same bindings and
        /// types as InsertClaim. lossDate is again sent on every call as DateTime.
        /// </summary>
        public virtual void UpdateClaim(int claimId
            , int quoteId
            , string uuid
            , string carrierId
            , string claimAssociation
            , int claimSequenceNumber
            , string claimNumber
            , string CLUEFileNumber
            , string atFaultIndicator
            , bool driverChallengeable
            , bool faultChallengeable
            , bool chargeable
            , DateTime lossDate
            , bool isSubject
            , bool violationAssigned
            , int sourceId
            , string vehicleMake
            , string vehicleModel
            , string vehicleVIN
            , int policyHolderNumber
            , int operatorNumber
            , bool isDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateClaim"))
            {
                AddParameter(sqlCommand, "@ClaimId", SqlDbType.Int, claimId);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, uuid);
                AddParameter(sqlCommand, "@CarrierId", SqlDbType.VarChar, carrierId);
                AddParameter(sqlCommand, "@ClaimAssociation", SqlDbType.VarChar, claimAssociation);
                AddParameter(sqlCommand, "@ClaimSequenceNumber", SqlDbType.Int, claimSequenceNumber);
                AddParameter(sqlCommand, "@ClaimNumber", SqlDbType.VarChar, claimNumber);
                AddParameter(sqlCommand, "@CLUEFileNumber", SqlDbType.VarChar, CLUEFileNumber);
                AddParameter(sqlCommand, "@AtFaultIndicator", SqlDbType.VarChar, atFaultIndicator);
                AddParameter(sqlCommand, "@DriverChallengeable", SqlDbType.Bit, driverChallengeable);
                AddParameter(sqlCommand, "@FaultChallenageable", SqlDbType.Bit, faultChallengeable);
                AddParameter(sqlCommand, "@Chargeable", SqlDbType.Bit, chargeable);
                AddParameter(sqlCommand, "@LossDate", SqlDbType.DateTime, lossDate);
                AddParameter(sqlCommand, "@IsSubject", SqlDbType.Bit, isSubject);
                AddParameter(sqlCommand, "@ViolationAssigned", SqlDbType.Bit, violationAssigned);
                AddParameter(sqlCommand, "@SourceId", SqlDbType.Int, sourceId);
                AddParameter(sqlCommand, "@VehicleMake", SqlDbType.VarChar, vehicleMake);
                AddParameter(sqlCommand, "@VehicleModel", SqlDbType.VarChar, vehicleModel);
                AddParameter(sqlCommand, "@VehicleVIN", SqlDbType.VarChar, vehicleVIN);
                AddParameter(sqlCommand, "@PolicyHolderNumber", SqlDbType.Int, policyHolderNumber);
                AddParameter(sqlCommand, "@OperatorNumber", SqlDbType.Int, operatorNumber);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);

                ExecuteNonQuery(sqlCommand);
            }
        }


        /// <summary>
        /// Records a coverage on a quote and returns ExecuteScalar&lt;int&gt;'s value. The scope id
        /// and the reference int travel beside the quote id. The three money amounts (premium,
        /// premiumChange, initialPremium) go as Decimal, and coverageOptions and calculation go as
        /// plain text.
        /// </summary>
        public virtual int InsertCoverage(int quoteId
        , int coverageCodeId
        , int coverageScopeId
        , int coverageLimitId
        , int coverageReference
        , string coverageOptions
        , decimal premium
        , string calculation
        , bool isDeleted
        , decimal premiumChange
        , decimal initialPremium)
        {
            using (var sqlCommand = NewSproc("Portal.InsertCoverage"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@CoverageCodeId", SqlDbType.Int, coverageCodeId);
                AddParameter(sqlCommand, "@CoverageScopeId", SqlDbType.Int, coverageScopeId);
                AddParameter(sqlCommand, "@CoverageLimitId", SqlDbType.Int, coverageLimitId);
                AddParameter(sqlCommand, "@CoverageReference", SqlDbType.Int, coverageReference);
                AddParameter(sqlCommand, "@CoverageOptions", SqlDbType.VarChar, coverageOptions);
                // Amounts are sent exactly as passed. Nothing here derives premiumChange from
                // premium and initialPremium or checks that the three agree.
                AddParameter(sqlCommand, "@Premium", SqlDbType.Decimal, premium);
                AddParameter(sqlCommand, "@Calculation", SqlDbType.VarChar, calculation);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@PremiumChange", SqlDbType.Decimal, premiumChange);
                AddParameter(sqlCommand, "@InitialPremium", SqlDbType.Decimal, initialPremium);

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        /// <summary>
        /// Reads the coverages held at quote level; coverages attached to a vehicle are read by
        /// SelectCoveragesByVehicleId through a different procedure.
        /// </summary>
        public virtual DataTable SelectCoveragesByQuoteId(int quoteId, bool showDeleted = false)
        {
            using (var sqlCommand = NewSproc("Portal.SelectCoveragesByQuoteId"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites all fields of the coverage identified by coverageId. Binding order differs from
        /// InsertCoverage, with InitialPremium bound right after Premium, but each value still goes
        /// by its own name.
        /// </summary>
        public virtual void UpdateCoverage(int coverageId
            , int quoteId
            , int coverageCodeId
            , int coverageScopeId
            , int coverageLimitId
            , int coverageReference
            , string coverageOptions
            , decimal premium
            , string calculation
            , bool isDeleted
            , decimal premiumChange
            , decimal initialPremium)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateCoverage"))
            {
                AddParameter(sqlCommand, "@CoverageId", SqlDbType.Int, coverageId);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@CoverageCodeId", SqlDbType.Int, coverageCodeId);
                AddParameter(sqlCommand, "@CoverageScopeId", SqlDbType.Int, coverageScopeId);
                AddParameter(sqlCommand, "@CoverageLimitId", SqlDbType.Int, coverageLimitId);
                AddParameter(sqlCommand, "@CoverageReference", SqlDbType.Int, coverageReference);
                AddParameter(sqlCommand, "@CoverageOptions", SqlDbType.VarChar, coverageOptions);
                AddParameter(sqlCommand, "@Premium", SqlDbType.Decimal, premium);
                AddParameter(sqlCommand, "@InitialPremium", SqlDbType.Decimal, initialPremium);
                AddParameter(sqlCommand, "@Calculation", SqlDbType.VarChar, calculation);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@PremiumChange", SqlDbType.Decimal, premiumChange);

                ExecuteNonQuery(sqlCommand);
            }
        }


        /// <summary>
        /// Records one custom equipment item on a vehicle, with a description, a Decimal value and
        /// a uuid string, and returns ExecuteScalar&lt;int&gt;'s value.
        /// </summary>
        public virtual int InsertCustomEquipment(int vehicleId, string itemDescription, decimal itemValue, bool isDeleted, string uuid)
        {
            using (var sqlCommand = NewSproc("Portal.InsertCustomEquipment"))
            {
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, vehicleId);
                AddParameter(sqlCommand, "@ItemDescription", SqlDbType.VarChar, itemDescription);
                AddParameter(sqlCommand, "@ItemValue", SqlDbType.Decimal, itemValue);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, uuid);

                return ExecuteScalar<int>(sqlCommand);

            }
        }

        public virtual DataTable SelectCustomEquipmentByVehicleId(int vehicleId, bool showDeleted = false)
        {
            using (var sqlCommand = NewSproc("Portal.SelectCustomEquipmentByVehicleId"))
            {
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, vehicleId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites every field of the equipment item identified by customEquipmentId, including
        /// the vehicle it belongs to, so passing a different vehicleId sends the item under that
        /// vehicle.
        /// </summary>
        public virtual void UpdateCustomEquipment(int customEquipmentId, int vehicleId, string itemDescription, decimal itemValue, bool isDeleted, string Uuid)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateCustomEquipment"))
            {
                AddParameter(sqlCommand, "@CustomEquipmentId", SqlDbType.Int, customEquipmentId);
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, vehicleId);
                AddParameter(sqlCommand, "@ItemDescription", SqlDbType.VarChar, itemDescription);
                AddParameter(sqlCommand, "@ItemValue", SqlDbType.Decimal, itemValue);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, Uuid);

                ExecuteNonQuery(sqlCommand);
            }
        }


        /// <summary>
        /// Sends one driver of a quote, with identity, status, experience, discount flags and
        /// employer details, to Portal.InsertDriver and returns ExecuteScalar&lt;int&gt;'s value.
        /// Three dates are sent only when they pass a cutoff: the birth date must be after
        /// 1910-01-01, the training completion date after 1950-01-01, and the mature driver course
        /// date after the DateTime minimum. A date that fails its test is left off the call, so the
        /// procedure's declared default applies, and a procedure with no default for it rejects the
        /// call.
        /// </summary>
        public virtual int InsertDriver(int quoteId, int driverNumber
            , string firstName
            , string middleName
            , string lastName
            , string suffix
            , DateTime dateOfBirth
            , string gender
            , int maritalStatusId
            , int relationshipId
            , bool isExcluded
            , bool isDeleted
            , string Uuid
            , int occupationalStatusId
            , bool SR22Requested
            , string taxId
            , int usExperience
            , int intlExperience
            , int MVRStatusId
            , bool isDistantStudent
            , bool isGoodDriver
            , bool isGoodStudent
            , bool isTrainingCredit
            , DateTime trainingCompletionDate
            , string EmployerName
            , string EmployerAddress
            , string EmployerCity
            , string EmployerState
            , string EmployerPostalCode
            , DateTime MatureDriverCourseCertificate)
        {
            using (var sqlCommand = NewSproc("Portal.InsertDriver"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@DriverNumber", SqlDbType.Int, driverNumber);
                AddParameter(sqlCommand, "@FirstName", SqlDbType.VarChar, firstName);
                AddParameter(sqlCommand, "@MiddleName", SqlDbType.VarChar, middleName);
                AddParameter(sqlCommand, "@LastName", SqlDbType.VarChar, lastName);
                AddParameter(sqlCommand, "@Suffix", SqlDbType.VarChar, suffix);
                // The comparison is strict. The DateTime default and 1910-01-01 itself are both
                // left off, and 1910-01-02 is the first date sent.
                if (dateOfBirth > new DateTime(1910, 1, 1))
                {
                    // Bound as Date, which keeps only the calendar day, so any time of day in
                    // dateOfBirth is dropped.
                    AddParameter(sqlCommand, "@DateOfBirth", SqlDbType.Date, dateOfBirth);
                }
                // Gender goes as Char, the fixed-length non-Unicode SQL type.
                AddParameter(sqlCommand, "@Gender", SqlDbType.Char, gender);
                AddParameter(sqlCommand, "@MaritalStatusId", SqlDbType.Int, maritalStatusId);
                AddParameter(sqlCommand, "@RelationshipId", SqlDbType.Int, relationshipId);
                AddParameter(sqlCommand, "@IsExcluded", SqlDbType.Bit, isExcluded);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, Uuid);
                AddParameter(sqlCommand, "@OccupationalStatusId", SqlDbType.Int, occupationalStatusId);
                AddParameter(sqlCommand, "@SR22Requested", SqlDbType.VarChar, SR22Requested);
                AddParameter(sqlCommand, "@TaxId", SqlDbType.VarChar, taxId);
                AddParameter(sqlCommand, "@USExperience", SqlDbType.Int, usExperience);
                AddParameter(sqlCommand, "@IntlExperience", SqlDbType.Int, intlExperience);
                AddParameter(sqlCommand, "@MVRStatusId", SqlDbType.Int, MVRStatusId);
                AddParameter(sqlCommand, "@IsDistantStudent", SqlDbType.Bit, isDistantStudent);
                AddParameter(sqlCommand, "@IsGoodDriver", SqlDbType.Bit, isGoodDriver);
                AddParameter(sqlCommand, "@IsGoodStudent", SqlDbType.Bit, isGoodStudent);
                AddParameter(sqlCommand, "@IsTrainingCredit", SqlDbType.Bit, isTrainingCredit);
                // The training cutoff is 1950-01-01, later than the birth-date cutoff, so an unset
                // value and any date through that day are both left off. The date goes as DateTime
                // and so keeps its time of day.
                if (trainingCompletionDate > new DateTime(1950, 1, 1))
                {
                    AddParameter(sqlCommand, "@TrainingCompletionDate", SqlDbType.DateTime, trainingCompletionDate);
                }
                AddParameter(sqlCommand, "@EmployerName", SqlDbType.VarChar, EmployerName);
                AddParameter(sqlCommand, "@EmployerAddress", SqlDbType.VarChar, EmployerAddress);
                AddParameter(sqlCommand, "@EmployerCity", SqlDbType.VarChar, EmployerCity);
                AddParameter(sqlCommand, "@EmployerState", SqlDbType.VarChar, EmployerState);
                AddParameter(sqlCommand, "@EmployerPostalCode", SqlDbType.VarChar, EmployerPostalCode);
                // Only the exact DateTime minimum, 0001-01-01 00:00, is filtered out. Every later
                // value is sent as DateTime.
                if (MatureDriverCourseCertificate > DateTime.MinValue)
                {
                    AddParameter(sqlCommand, "@MatureDriverCourseCertificate", SqlDbType.DateTime, MatureDriverCourseCertificate);
                }

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        public virtual DataTable SelectDriversByQuoteId(int quoteId, bool showDeleted = false)
        {
            using (var sqlCommand = NewSproc("Portal.SelectDriversByQuoteId"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites every field of the driver identified by driverId. The birth date, training date
        /// and course date use the same cutoffs as InsertDriver, and each is left off when it fails
        /// its test.
        /// </summary>
        public virtual void UpdateDriver(int driverId, int quoteId, int driverNumber
            , string firstName
            , string middleName
            , string lastName
            , string suffix
            , DateTime dateOfBirth
            , string gender
            , int maritalStatusId
            , int relationshipId
            , bool isExcluded
            , bool isDeleted
            , string Uuid
            , int occupationalStatusId
            , bool SR22Requested
            , string taxId
            , int usExperience
            , int intlExperience
            , int MVRStatusId
            , bool isDistantStudent
            , bool isGoodDriver
            , bool isGoodStudent
            , bool isTrainingCredit
            , DateTime trainingCompletionDate
            , string EmployerName
            , string EmployerAddress
            , string EmployerCity
            , string EmployerState
            , string EmployerPostalCode
            , DateTime MatureDriverCourseCertificate)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateDriver"))
            {
                AddParameter(sqlCommand, "@DriverId", SqlDbType.Int, driverId);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@DriverNumber", SqlDbType.Int, driverNumber);
                AddParameter(sqlCommand, "@FirstName", SqlDbType.VarChar, firstName);
                AddParameter(sqlCommand, "@MiddleName", SqlDbType.VarChar, middleName);
                AddParameter(sqlCommand, "@LastName", SqlDbType.VarChar, lastName);
                AddParameter(sqlCommand, "@Suffix", SqlDbType.VarChar, suffix);
                // A birth date on or before 1910-01-01 is not sent, so the update carries no
                // @DateOfBirth value at all and the procedure's default for it applies.
                if (dateOfBirth > new DateTime(1910, 1, 1))
                {
                    AddParameter(sqlCommand, "@DateOfBirth", SqlDbType.Date, dateOfBirth);
                }
                AddParameter(sqlCommand, "@Gender", SqlDbType.Char, gender);
                AddParameter(sqlCommand, "@MaritalStatusId", SqlDbType.Int, maritalStatusId);
                AddParameter(sqlCommand, "@RelationshipId", SqlDbType.Int, relationshipId);
                AddParameter(sqlCommand, "@IsExcluded", SqlDbType.Bit, isExcluded);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, Uuid);
                AddParameter(sqlCommand, "@OccupationalStatusId", SqlDbType.Int, occupationalStatusId);
                AddParameter(sqlCommand, "@SR22Requested", SqlDbType.BigInt, SR22Requested);
                AddParameter(sqlCommand, "@TaxId", SqlDbType.VarChar, taxId);
                AddParameter(sqlCommand, "@USExperience", SqlDbType.Int, usExperience);
                AddParameter(sqlCommand, "@IntlExperience", SqlDbType.Int, intlExperience);
                AddParameter(sqlCommand, "@MVRStatusId", SqlDbType.Int, MVRStatusId);
                AddParameter(sqlCommand, "@IsDistantStudent", SqlDbType.Bit, isDistantStudent);
                AddParameter(sqlCommand, "@IsGoodDriver", SqlDbType.Bit, isGoodDriver);
                AddParameter(sqlCommand, "@IsGoodStudent", SqlDbType.Bit, isGoodStudent);
                AddParameter(sqlCommand, "@IsTrainingCredit", SqlDbType.Bit, isTrainingCredit);
                if (trainingCompletionDate > new DateTime(1950, 1, 1))
                {
                    AddParameter(sqlCommand, "@TrainingCompletionDate", SqlDbType.DateTime, trainingCompletionDate);
                }
                AddParameter(sqlCommand, "@EmployerName", SqlDbType.VarChar, EmployerName);
                AddParameter(sqlCommand, "@EmployerAddress", SqlDbType.VarChar, EmployerAddress);
                AddParameter(sqlCommand, "@EmployerCity", SqlDbType.VarChar, EmployerCity);
                AddParameter(sqlCommand, "@EmployerState", SqlDbType.VarChar, EmployerState);
                AddParameter(sqlCommand, "@EmployerPostalCode", SqlDbType.VarChar, EmployerPostalCode);
                if (MatureDriverCourseCertificate > DateTime.MinValue)
                {
                    AddParameter(sqlCommand, "@MatureDriverCourseCertificate", SqlDbType.DateTime, MatureDriverCourseCertificate);
                }

                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Records one fee against an installment, with a text description and a Decimal value, and
        /// returns ExecuteScalar&lt;int&gt;'s value.
        /// </summary>
        public virtual int InsertFee(int installmentId, bool isDeleted, string description, decimal value)
        {
            using (var sqlCommand = NewSproc("Portal.InsertFee"))
            {
                AddParameter(sqlCommand, "@InstallmentId", SqlDbType.Int, installmentId);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@Description", SqlDbType.VarChar, description);
                AddParameter(sqlCommand, "@Value", SqlDbType.Decimal, value);

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        /// <summary>
        /// Fees are read per payment plan, not per installment, even though InsertFee and UpdateFee
        /// tie each fee to an installment id. The procedure makes the link between the two.
        /// </summary>
        public virtual DataTable SelectFeesByPaymentPlanId(int paymentPlanId, bool showDeleted=false)
        {
            using (var sqlCommand = NewSproc("Portal.SelectFeesByPaymentPlanId"))
            {
                AddParameter(sqlCommand, "@PaymentPlanId", SqlDbType.Int, paymentPlanId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites the fee identified by feeId, including the installment it belongs to.
        /// </summary>
        public virtual void UpdateFee(int feeId, int installmentId, bool isDeleted, string description, decimal value)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateFee"))
            {
                AddParameter(sqlCommand, "@FeeId", SqlDbType.Int, feeId);
                AddParameter(sqlCommand, "@InstallmentId", SqlDbType.Int, installmentId);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@Description", SqlDbType.VarChar, description);
                AddParameter(sqlCommand, "@Value", SqlDbType.Decimal, value);

                ExecuteNonQuery(sqlCommand);
            }
        }


        /// <summary>
        /// Sends the header fields of one quote to Portal.InsertQuote and returns
        /// ExecuteScalar&lt;int&gt;'s value. These include type and status ids, dates, program,
        /// agency and producer codes, policy identifiers and several flags. garagingAddress and
        /// mailingAddress are int references, not address text. Two dates are optional and are left
        /// off when unset; effectiveDate is always sent.
        /// </summary>
        public virtual int InsertQuote(int quoteTypeId
            , string binderNumber
            , int quoteStatusId
            , DateTimeOffset effectiveDate
            , int workFlowId
            , int programId
            , int programVersionId
            , int term
            , string inputBy
            , int documentOptionId
            , int garagingAddress
            , int mailingAddress
            , bool isMotorClub
            , string remoteAddress
            , int paymentLogId
            , int agencyId
            , string requestId
            , bool optIn
            , DateTimeOffset? dateSubmitted
            , int agentId
            , string producerCode
            , string policyNumber
            , int policyId
            , int policyStatusId
            , int renewalNumber
            , DateTimeOffset transactionEffectiveDate
            , string transactionReason
            , bool isRated
            , string agencyCode
            , string agencyOfficeCode
            , int diamondPolicyImageNumber
            , int diamondVersionId
            , bool permissiveUse
            , int DiamondImageStatus)
        {
            using (var sqlCommand = NewSproc("Portal.InsertQuote"))
            {
                AddParameter(sqlCommand, "@QuoteTypeId", SqlDbType.Int, quoteTypeId);
                AddParameter(sqlCommand, "@BinderNumber", SqlDbType.VarChar, binderNumber);
                AddParameter(sqlCommand, "@QuoteStatusId", SqlDbType.Int, quoteStatusId);
                // DateTimeOffset keeps the offset along with the time. effectiveDate is sent on
                // every call without a cutoff, so its default value goes to the procedure
                // unchanged.
                AddParameter(sqlCommand, "@EffectiveDate", SqlDbType.DateTimeOffset, effectiveDate);
                AddParameter(sqlCommand, "@WorkflowId", SqlDbType.Int, workFlowId);
                AddParameter(sqlCommand, "@ProgramId", SqlDbType.Int, programId);
                AddParameter(sqlCommand, "@ProgramVersionId", SqlDbType.Int, programVersionId);
                AddParameter(sqlCommand, "@Term", SqlDbType.Int, term);
                AddParameter(sqlCommand, "@InputBy", SqlDbType.VarChar, inputBy);
                AddParameter(sqlCommand, "@DocumentOptionId", SqlDbType.Int, documentOptionId);
                AddParameter(sqlCommand, "@GaragingAddress", SqlDbType.Int, garagingAddress);
                AddParameter(sqlCommand, "@MailingAddress", SqlDbType.Int, mailingAddress);
                AddParameter(sqlCommand, "@IsMotorClub", SqlDbType.Bit, isMotorClub);
                AddParameter(sqlCommand, "@RemoteAddress", SqlDbType.VarChar, remoteAddress);
                AddParameter(sqlCommand, "@PaymentLogId", SqlDbType.Int, paymentLogId);
                AddParameter(sqlCommand, "@AgencyId", SqlDbType.Int, agencyId);
                AddParameter(sqlCommand, "@RequestId", SqlDbType.VarChar, requestId);
                AddParameter(sqlCommand, "@OptIn", SqlDbType.Bit, optIn);
                // A null dateSubmitted, or one not later than the minimum date, is left off the
                // call, so the procedure's default for @DateSubmitted applies.
                if (dateSubmitted.HasValue && dateSubmitted.Value > DateTime.MinValue)
                {
                    AddParameter(sqlCommand, "@DateSubmitted", SqlDbType.DateTimeOffset, dateSubmitted.Value);
                }
                AddParameter(sqlCommand, "@AgentId", SqlDbType.Int, agentId);
                AddParameter(sqlCommand, "@ProducerCode", SqlDbType.VarChar, producerCode);
                AddParameter(sqlCommand, "@PolicyNumber", SqlDbType.VarChar, policyNumber);
                AddParameter(sqlCommand, "@PolicyId", SqlDbType.Int, policyId);
                AddParameter(sqlCommand, "@PolicyStatusId", SqlDbType.Int, policyStatusId);
                AddParameter(sqlCommand, "@RenewalNumber", SqlDbType.Int, renewalNumber);
                // transactionEffectiveDate is not nullable, so its default value is the unset case
                // that this test filters out.
                if (transactionEffectiveDate > DateTime.MinValue)
                {
                    AddParameter(sqlCommand, "@TransactionEffectiveDate", SqlDbType.DateTimeOffset, transactionEffectiveDate);
                }
                AddParameter(sqlCommand, "@TransactionReason", SqlDbType.VarChar, transactionReason);
                AddParameter(sqlCommand, "@IsRated", SqlDbType.Bit, isRated);
                AddParameter(sqlCommand, "@AgencyCode", SqlDbType.VarChar, agencyCode);
                AddParameter(sqlCommand, "@AgencyOfficeCode", SqlDbType.VarChar, agencyOfficeCode);
                AddParameter(sqlCommand, "@DiamondPolicyImageNumber", SqlDbType.Int, diamondPolicyImageNumber);
                AddParameter(sqlCommand, "@DiamondVersionId", SqlDbType.Int, diamondVersionId);
                AddParameter(sqlCommand, "@PermissiveUse", SqlDbType.Bit, permissiveUse);
                AddParameter(sqlCommand, "@DiamondImageStatus", SqlDbType.Int, DiamondImageStatus);
                


                // Every other header field, including zero ids and null strings, is bound before
                // the call. Only the two dates above can be missing from it.
                return ExecuteScalar<int>(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites all header fields of the quote identified by quoteId, with the same bindings
        /// and the same two optional dates as InsertQuote.
        /// </summary>
        public virtual void UpdateQuote(int quoteId
            , int quoteTypeId
            , string binderNumber
            , int quoteStatusId
            , DateTimeOffset effectiveDate
            , int workFlowId
            , int programId
            , int programVersionId
            , int term
            , string inputBy
            , int documentOptionId
            , int garagingAddress
            , int mailingAddress
            , bool isMotorClub
            , string remoteAddress
            , int paymentLogId
            , int agencyId
            , string requestId
            , bool optIn
            , DateTimeOffset? dateSubmitted
            , int agentId
            , string producerCode
            , string policyNumber
            , int policyId
            , int policyStatusId
            , int renewalNumber
            , DateTimeOffset transactionEffectiveDate
            , string transactionReason
            , bool isRated
            , string agencyCode
            , string agencyOfficeCode
            , int diamondPolicyImageNumber
            , int diamondVersionId
            , bool permissiveUse
            , int DiamondImageStatus)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateQuote"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@QuoteTypeId", SqlDbType.Int, quoteTypeId);
                AddParameter(sqlCommand, "@BinderNumber", SqlDbType.VarChar, binderNumber);
                AddParameter(sqlCommand, "@QuoteStatusId", SqlDbType.Int, quoteStatusId);
                AddParameter(sqlCommand, "@EffectiveDate", SqlDbType.DateTimeOffset, effectiveDate);
                AddParameter(sqlCommand, "@WorkflowId", SqlDbType.Int, workFlowId);
                AddParameter(sqlCommand, "@ProgramId", SqlDbType.Int, programId);
                AddParameter(sqlCommand, "@ProgramVersionId", SqlDbType.Int, programVersionId);
                AddParameter(sqlCommand, "@Term", SqlDbType.Int, term);
                AddParameter(sqlCommand, "@InputBy", SqlDbType.VarChar, inputBy);
                AddParameter(sqlCommand, "@DocumentOptionId", SqlDbType.Int, documentOptionId);
                AddParameter(sqlCommand, "@GaragingAddress", SqlDbType.Int, garagingAddress);
                AddParameter(sqlCommand, "@MailingAddress", SqlDbType.Int, mailingAddress);
                AddParameter(sqlCommand, "@IsMotorClub", SqlDbType.Bit, isMotorClub);
                AddParameter(sqlCommand, "@RemoteAddress", SqlDbType.VarChar, remoteAddress);
                AddParameter(sqlCommand, "@PaymentLogId", SqlDbType.Int, paymentLogId);
                AddParameter(sqlCommand, "@AgencyId", SqlDbType.Int, agencyId);
                AddParameter(sqlCommand, "@RequestId", SqlDbType.VarChar, requestId);
                AddParameter(sqlCommand, "@OptIn", SqlDbType.Bit, optIn);
                if (dateSubmitted.HasValue && dateSubmitted.Value > DateTime.MinValue)
                {
                    AddParameter(sqlCommand, "@DateSubmitted", SqlDbType.DateTimeOffset, dateSubmitted.Value);
                }
                AddParameter(sqlCommand, "@AgentId", SqlDbType.Int, agentId);
                AddParameter(sqlCommand, "@ProducerCode", SqlDbType.VarChar, producerCode);
                AddParameter(sqlCommand, "@PolicyNumber", SqlDbType.VarChar, policyNumber);
                AddParameter(sqlCommand, "@PolicyId", SqlDbType.Int, policyId);
                AddParameter(sqlCommand, "@PolicyStatusId", SqlDbType.Int, policyStatusId);
                AddParameter(sqlCommand, "@RenewalNumber", SqlDbType.Int, renewalNumber);
                if (transactionEffectiveDate > DateTime.MinValue)
                {
                    AddParameter(sqlCommand, "@TransactionEffectiveDate", SqlDbType.DateTimeOffset, transactionEffectiveDate);
                }
                AddParameter(sqlCommand, "@TransactionReason", SqlDbType.VarChar, transactionReason);
                AddParameter(sqlCommand, "@IsRated", SqlDbType.Bit, isRated);
                AddParameter(sqlCommand, "@AgencyCode", SqlDbType.VarChar, agencyCode);
                AddParameter(sqlCommand, "@AgencyOfficeCode", SqlDbType.VarChar, agencyOfficeCode);
                AddParameter(sqlCommand, "@DiamondPolicyImageNumber", SqlDbType.Int, diamondPolicyImageNumber);
                AddParameter(sqlCommand, "@DiamondVersionId", SqlDbType.Int, diamondVersionId);
                AddParameter(sqlCommand, "@PermissiveUse", SqlDbType.Bit, permissiveUse);
                AddParameter(sqlCommand, "@DiamondImageStatus", SqlDbType.Int, DiamondImageStatus);
                
                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Reads a quote by its id. There is no showDeleted argument here, so what the procedure
        /// does with a deleted quote is fixed by the procedure.
        /// </summary>
        public virtual DataTable SelectQuoteById(int quoteId)
        {
            using (var sqlCommand = NewSproc("Portal.SelectQuoteById"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);

                return FillTable(sqlCommand);
            }
        }


        /// <summary>
        /// Looks a quote up by the request id string given at insert time, sent as VarChar. A null
        /// requestId is passed to AddParameter as is.
        /// </summary>
        public virtual DataTable SelectQuoteByRequestId(string requestId)
        {
            using (var sqlCommand = NewSproc("Portal.SelectQuoteByRequestId"))
            {
                AddParameter(sqlCommand, "@RequestId", SqlDbType.VarChar, requestId);

                return FillTable(sqlCommand);
            }
        }

        public virtual DataTable Search(int quoteId, DateTime quoteStarted, string firstName, string lastName, string producerCode, bool isEndorsement, int fromDate)
        {
            // The cutoff for quoteStarted is strict: the DateTime default and 2000-01-01 itself
            // both leave the start-date filter off.
            var dateMin = new DateTime(2000, 1, 1);
            using (var sqlCommand = NewSproc("Portal.SearchQuotes"))
            {
                // A zero or negative id leaves @QuoteId off the call, so it means "no id filter".
                if (quoteId > 0)
                {
                    AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                }
                if (quoteStarted > dateMin)
                {
                    // Sent as Date, so any time of day in quoteStarted is dropped before the
                    // procedure sees it.
                    AddParameter(sqlCommand, "@QuoteStarted", SqlDbType.Date, quoteStarted);
                }
                // Both names are bound on every call, null included, and the parameter returned by
                // AddParameter is marked IsNullable. An empty name string is sent as is, unlike an
                // empty producer code.
                AddParameter(sqlCommand, "@FirstName", SqlDbType.VarChar, firstName).IsNullable = true;
                AddParameter(sqlCommand, "@LastName", SqlDbType.VarChar, lastName).IsNullable = true;
                // A null or empty producer code leaves the filter off instead of sending an empty
                // string.
                if (!String.IsNullOrEmpty(producerCode))
                {
                    AddParameter(sqlCommand, "@ProducerCode", SqlDbType.VarChar, producerCode);
                }
                // The bool becomes a quote type id, 2 when true and 1 when false, so each search
                // covers exactly one of those two types.
                AddParameter(sqlCommand, "@QuoteTypeId", SqlDbType.Int, isEndorsement ? 2 : 1);
                // fromDate is always sent, zero included; how the procedure reads this int is up
                // to the procedure.
                AddParameter(sqlCommand, "@FromDate", SqlDbType.Int, fromDate);

                return FillTable(sqlCommand);
            }
        }

        public virtual DataTable SelectInsuredsByQuoteId(int quoteId, bool showDeleted = false)
        {
            using (var sqlCommand = NewSproc("Portal.SelectInsuredsByQuoteId"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Records one insured on a quote: name parts, three phone numbers with a work extension,
        /// email, customer id, mailing address reference, type, uuid and tax id. Returns
        /// ExecuteScalar&lt;int&gt;'s value. Every string goes as VarChar and every id as Int, with
        /// no value left off.
        /// </summary>
        public virtual int InsertInsured(int quoteId
            , string firstName
            , string middleName
            , string lastName
            , string suffix
            , string cellPhone
            , string homePhone
            , string workPhone
            , string workExtension
            , string email
            , int customerId
            , int mailingAddress
            , int insuredTypeId
            , bool isDeleted
            , string uuid
            , string taxId)
        {
            using (var sqlCommand = NewSproc("Portal.InsertInsured"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@FirstName", SqlDbType.VarChar, firstName);
                AddParameter(sqlCommand, "@MiddleName", SqlDbType.VarChar, middleName);
                AddParameter(sqlCommand, "@LastName", SqlDbType.VarChar, lastName);
                AddParameter(sqlCommand, "@Suffix", SqlDbType.VarChar, suffix);
                AddParameter(sqlCommand, "@CellPhone", SqlDbType.VarChar, cellPhone);
                AddParameter(sqlCommand, "@HomePhone", SqlDbType.VarChar, homePhone);
                AddParameter(sqlCommand, "@WorkPhone", SqlDbType.VarChar, workPhone);
                AddParameter(sqlCommand, "@WorkExtension", SqlDbType.VarChar, workExtension);
                AddParameter(sqlCommand, "@Email", SqlDbType.VarChar, email);
                AddParameter(sqlCommand, "@CustomerId", SqlDbType.Int, customerId);
                AddParameter(sqlCommand, "@MailingAddress", SqlDbType.Int, mailingAddress);
                AddParameter(sqlCommand, "@InsuredTypeId", SqlDbType.Int, insuredTypeId);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, uuid);
                AddParameter(sqlCommand, "@TaxId", SqlDbType.VarChar, taxId);

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites every field of the insured identified by insuredId. Like the insert, it sends
        /// the complete set with nothing left off.
        /// </summary>
        public virtual void UpdateInsured(int insuredId
            , int quoteId
            , string firstName
            , string middleName
            , string lastName
            , string suffix
            , string cellPhone
            , string homePhone
            , string workPhone
            , string workExtension
            , string email
            , int customerId
            , int mailingAddress
            , int insuredTypeId
            , bool isDeleted
            , string uuid
            , string taxId)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateInsured"))
            {
                AddParameter(sqlCommand, "@InsuredId", SqlDbType.Int, insuredId);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@FirstName", SqlDbType.VarChar, firstName);
                AddParameter(sqlCommand, "@MiddleName", SqlDbType.VarChar, middleName);
                AddParameter(sqlCommand, "@LastName", SqlDbType.VarChar, lastName);
                AddParameter(sqlCommand, "@Suffix", SqlDbType.VarChar, suffix);
                AddParameter(sqlCommand, "@CellPhone", SqlDbType.VarChar, cellPhone);
                AddParameter(sqlCommand, "@HomePhone", SqlDbType.VarChar, homePhone);
                AddParameter(sqlCommand, "@WorkPhone", SqlDbType.VarChar, workPhone);
                AddParameter(sqlCommand, "@WorkExtension", SqlDbType.VarChar, workExtension);
                AddParameter(sqlCommand, "@Email", SqlDbType.VarChar, email);
                AddParameter(sqlCommand, "@CustomerId", SqlDbType.Int, customerId);
                AddParameter(sqlCommand, "@MailingAddress", SqlDbType.Int, mailingAddress);
                AddParameter(sqlCommand, "@InsuredTypeId", SqlDbType.Int, insuredTypeId);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, uuid);
                AddParameter(sqlCommand, "@TaxId", SqlDbType.VarChar, taxId);

                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Records a driver's license, with type, number, state, status ids, a verification hash,
        /// two optional licensing dates and month counts, and returns ExecuteScalar&lt;int&gt;'s
        /// value.
        /// </summary>
        public virtual int InsertLicense(int driverId
            , int licenseTypeId
            , string licenseNumber
            , string licenseState
            , int licenseStatusId
            , int MVRStatusId
            , string verifiedHash
            , DateTime? dateLicensed
            , DateTime? intDateLicensed
            , bool isDeleted
            , int monthsLicensed
            , int monthsLicensedInternationally)
        {
            using (var sqlCommand = NewSproc("Portal.InsertLicense"))
            {
                AddParameter(sqlCommand, "@DriverId", SqlDbType.Int, driverId);
                AddParameter(sqlCommand, "@LicenseTypeId", SqlDbType.Int, licenseTypeId);
                AddParameter(sqlCommand, "@LicenseNumber", SqlDbType.VarChar, licenseNumber);
                AddParameter(sqlCommand, "@LicenseState", SqlDbType.VarChar, licenseState);
                AddParameter(sqlCommand, "@LicenseStatusId", SqlDbType.Int, licenseStatusId);
                AddParameter(sqlCommand, "@MVRStatusId", SqlDbType.Int, MVRStatusId);
                AddParameter(sqlCommand, "@VerifiedHash", SqlDbType.VarChar, verifiedHash);
                // A nullable needs both tests: HasValue filters out null, and the second test
                // filters out the DateTime minimum. The nullable itself is handed to AddParameter,
                // and Date keeps only the calendar day.
                if (dateLicensed.HasValue && dateLicensed.Value > DateTime.MinValue)
                {
                    // The international licensing date below follows the same two-part test
                    // independently, so either date can be present without the other.
                    AddParameter(sqlCommand, "@DateLicensed", SqlDbType.Date, dateLicensed);
                }
                if (intDateLicensed.HasValue && intDateLicensed.Value > DateTime.MinValue)
                {
                    AddParameter(sqlCommand, "@IntDateLicensed", SqlDbType.Date, intDateLicensed);
                }
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@MonthsLicensed", SqlDbType.Int, monthsLicensed);
                AddParameter(sqlCommand, "@MonthsLicensedInternationally", SqlDbType.Int, monthsLicensedInternationally);

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        public virtual DataTable SelectLicenseByDriverId(int driverId)
        {
            using (var sqlCommand = NewSproc("Portal.SelectLicenseByDriverId"))
            {
                AddParameter(sqlCommand, "@DriverId", SqlDbType.Int, driverId);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites every field of the license identified by licenseId. Each licensing date is sent
        /// only when it is later than 1910-01-01.
        /// </summary>
        public virtual void UpdateLicense(int licenseId
            , int driverId
            , int licenseTypeId
            , string licenseNumber
            , string licenseState
            , int licenseStatusId
            , int MVRStatusId
            , string verifiedHash
            , DateTime? dateLicensed
            , DateTime? intDateLicensed
            , bool isDeleted
            , int monthsLicensed
            , int monthsLicensedInternationally)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateLicense"))
            {
                AddParameter(sqlCommand, "@LicenseId", SqlDbType.Int, licenseId);
                AddParameter(sqlCommand, "@DriverId", SqlDbType.Int, driverId);
                AddParameter(sqlCommand, "@LicenseTypeId", SqlDbType.Int, licenseTypeId);
                AddParameter(sqlCommand, "@LicenseNumber", SqlDbType.VarChar, licenseNumber);
                AddParameter(sqlCommand, "@LicenseState", SqlDbType.VarChar, licenseState);
                AddParameter(sqlCommand, "@LicenseStatusId", SqlDbType.Int, licenseStatusId);
                AddParameter(sqlCommand, "@MVRStatusId", SqlDbType.Int, MVRStatusId);
                AddParameter(sqlCommand, "@VerifiedHash", SqlDbType.VarChar, verifiedHash);
                // On a nullable, the lifted > comparison is false for null, so null and every date
                // up to and including 1910-01-01 are left off. 1910-01-02 is the first date sent.
                if (dateLicensed > new DateTime(1910, 1, 1))
                {
                    AddParameter(sqlCommand, "@DateLicensed", SqlDbType.Date, dateLicensed);
                }
                if (intDateLicensed > new DateTime(1910, 1, 1))
                {
                    AddParameter(sqlCommand, "@IntDateLicensed", SqlDbType.Date, intDateLicensed);
                }
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@MonthsLicensed", SqlDbType.Int, monthsLicensed);
                AddParameter(sqlCommand, "@MonthsLicensedInternationally", SqlDbType.Int, monthsLicensedInternationally);

                ExecuteNonQuery(sqlCommand);
            }
        }

        public virtual DataTable SelectLocationsByQuoteId(int quoteId, bool showDeleted=false)
        {
            using (var sqlCommand = NewSproc("Portal.SelectLocationsByQuoteId"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Records an address location on a quote, with location number, address parts,
        /// verification hash, coordinates, geocode hash, uuid, an override flag and a ZIP+4
        /// extension, and returns ExecuteScalar&lt;int&gt;'s value.
        /// </summary>
        public virtual int InsertLocation(int locationNumber
            , int quoteId
            , string address1
            , string address2
            , string city
            , string county
            , string state
            , string postalCode
            , bool isDeleted
            , string verifiedHash
            , double longitude
            , double latitude
            , string geoCodeHash
            , string uuid
            , bool verificationOverride
            , string zipFour)
        {
            using (var sqlCommand = NewSproc("Portal.InsertLocation"))
            {
                AddParameter(sqlCommand, "@LocationNumber", SqlDbType.Int, locationNumber);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@Address1", SqlDbType.VarChar, address1);
                AddParameter(sqlCommand, "@Address2", SqlDbType.VarChar, address2);
                AddParameter(sqlCommand, "@City", SqlDbType.VarChar, city);
                AddParameter(sqlCommand, "@County", SqlDbType.VarChar, county);
                AddParameter(sqlCommand, "@State", SqlDbType.VarChar, state);
                AddParameter(sqlCommand, "@PostalCode", SqlDbType.VarChar, postalCode);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@VerifiedHash", SqlDbType.VarChar, verifiedHash);
                // Doubles go as Float, SQL Server's 8-byte floating type, so longitude and
                // latitude keep double precision without being rounded to a fixed scale.
                AddParameter(sqlCommand, "@Longitude", SqlDbType.Float, longitude);
                AddParameter(sqlCommand, "@Latitude", SqlDbType.Float, latitude);
                AddParameter(sqlCommand, "@GeoCodeHash", SqlDbType.VarChar, geoCodeHash);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, uuid);
                AddParameter(sqlCommand, "@VerificationOverride", SqlDbType.Bit, verificationOverride);
                AddParameter(sqlCommand, "@ZipFour", SqlDbType.VarChar, zipFour);

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites every field of the location identified by locationId, coordinates and hashes
        /// included. Nothing is recomputed here: stale hashes stay stale unless the caller passes
        /// fresh ones.
        /// </summary>
        public virtual void UpdateLocation(int locationId
            , int locationNumber
            , int quoteId
            , string address1
            , string address2
            , string city
            , string county
            , string state
            , string postalCode
            , bool isDeleted
            , string verifiedHash
            , double longitude
            , double latitude
            , string geoCodeHash
            , string uuid
            , bool verificationOverride
            , string zipFour)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateLocation"))
            {
                AddParameter(sqlCommand, "@LocationId", SqlDbType.Int, locationId);
                AddParameter(sqlCommand, "@LocationNumber", SqlDbType.Int, locationNumber);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@Address1", SqlDbType.VarChar, address1);
                AddParameter(sqlCommand, "@Address2", SqlDbType.VarChar, address2);
                AddParameter(sqlCommand, "@City", SqlDbType.VarChar, city);
                AddParameter(sqlCommand, "@County", SqlDbType.VarChar, county);
                AddParameter(sqlCommand, "@State", SqlDbType.VarChar, state);
                AddParameter(sqlCommand, "@PostalCode", SqlDbType.VarChar, postalCode);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@VerifiedHash", SqlDbType.VarChar, verifiedHash);
                AddParameter(sqlCommand, "@Longitude", SqlDbType.Float, longitude);
                AddParameter(sqlCommand, "@Latitude", SqlDbType.Float, latitude);
                AddParameter(sqlCommand, "@GeoCodeHash", SqlDbType.VarChar, geoCodeHash);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, uuid);
                AddParameter(sqlCommand, "@VerificationOverride", SqlDbType.Bit, verificationOverride);
                AddParameter(sqlCommand, "@ZipFour", SqlDbType.VarChar, zipFour);


                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Records a modifier on a quote from four ints and a deleted flag, and returns
        /// ExecuteScalar&lt;int&gt;'s value. All four ints sit next to each other, so a positional
        /// swap compiles silently.
        /// </summary>
        public virtual int InsertModifier(int quoteId
            , int modifierTypeId
            , int modifierScopeId
            , int modifierReference
            , bool isDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.InsertModifier"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@ModifierTypeId", SqlDbType.Int, modifierTypeId);
                AddParameter(sqlCommand, "@ModifierScopeId", SqlDbType.Int, modifierScopeId);
                AddParameter(sqlCommand, "@ModifierReference", SqlDbType.Int, modifierReference);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        public virtual DataTable SelectModifiersByQuoteId(int quoteId, bool showDeleted=false)
        {
            using (var sqlCommand = NewSproc("Portal.SelectModifiersByQuoteId"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }

        }

        /// <summary>
        /// Rewrites the modifier identified by modifierId, with the same four ints and flag as the
        /// insert.
        /// </summary>
        public virtual void UpdateModifier(int modifierId
            , int quoteId
            , int modifierTypeId
            , int modifierScopeId
            , int modifierReference
            , bool isDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateModifier"))
            {
                AddParameter(sqlCommand, "@ModifierId", SqlDbType.Int, modifierId);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@ModifierTypeId", SqlDbType.Int, modifierTypeId);
                AddParameter(sqlCommand, "@ModifierScopeId", SqlDbType.Int, modifierScopeId);
                AddParameter(sqlCommand, "@ModifierReference", SqlDbType.Int, modifierReference);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);

                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Records a driver's occupation, with category and subcategory ids, employer name and
        /// address, and returns ExecuteScalar&lt;int&gt;'s value. In the signature postalCode comes
        /// before state; callers passing arguments by position must follow that order.
        /// </summary>
        public virtual int InsertOccupation(int driverId
            , int categoryId
            , int subcategoryId
            , string employerName
            , string address1
            , string address2
            , string city
            , string country
            , string postalCode
            , string state
            , bool isDeleted
            , string zipFour)
        {
            using (var sqlCommand = NewSproc("Portal.InsertOccupation"))
            {
                AddParameter(sqlCommand, "@DriverId", SqlDbType.Int, driverId);
                AddParameter(sqlCommand, "@CategoryId", SqlDbType.Int, categoryId);
                AddParameter(sqlCommand, "@SubCategoryId", SqlDbType.Int, subcategoryId);
                AddParameter(sqlCommand, "@EmployerName", SqlDbType.VarChar, employerName);
                AddParameter(sqlCommand, "@Address1", SqlDbType.VarChar, address1);
                AddParameter(sqlCommand, "@Address2", SqlDbType.VarChar, address2);
                AddParameter(sqlCommand, "@City", SqlDbType.VarChar, city);
                AddParameter(sqlCommand, "@Country", SqlDbType.VarChar, country);
                AddParameter(sqlCommand, "@State", SqlDbType.VarChar, state);
                AddParameter(sqlCommand, "@PostalCode", SqlDbType.VarChar, postalCode);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Int, isDeleted);
                AddParameter(sqlCommand, "@ZipFour", SqlDbType.VarChar, zipFour);

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        public virtual DataTable SelectOccupationsByDriverId(int driverId, bool showDeleted=false)
        {
            using (var sqlCommand = NewSproc("Portal.SelectOccupationsByDriverId"))
            {
                AddParameter(sqlCommand, "@DriverId", SqlDbType.Int, driverId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites every field of the occupation identified by occupationId. Its parameter order
        /// matches InsertOccupation's, with the id added at the front.
        /// </summary>
        public virtual void UpdateOccupation(int occupationId
            , int driverId
            , int categoryId
            , int subcategoryId
            , string employerName
            , string address1
            , string address2
            , string city
            , string country
            , string postalCode
            , string state
            , bool isDeleted
            , string zipFour)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateOccupation"))
            {
                AddParameter(sqlCommand, "@OccupationId", SqlDbType.Int, occupationId);
                AddParameter(sqlCommand, "@DriverId", SqlDbType.Int, driverId);
                AddParameter(sqlCommand, "@CategoryId", SqlDbType.Int, categoryId);
                AddParameter(sqlCommand, "@SubCategoryId", SqlDbType.Int, subcategoryId);
                AddParameter(sqlCommand, "@EmployerName", SqlDbType.VarChar, employerName);
                AddParameter(sqlCommand, "@Address1", SqlDbType.VarChar, address1);
                AddParameter(sqlCommand, "@Address2", SqlDbType.VarChar, address2);
                AddParameter(sqlCommand, "@City", SqlDbType.VarChar, city);
                AddParameter(sqlCommand, "@Country", SqlDbType.VarChar, country);
                AddParameter(sqlCommand, "@State", SqlDbType.VarChar, state);
                AddParameter(sqlCommand, "@PostalCode", SqlDbType.VarChar, postalCode);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Int, isDeleted);
                AddParameter(sqlCommand, "@ZipFour", SqlDbType.VarChar, zipFour);

                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Records a payment plan for a quote, with down payment, monthly payment, number of
        /// payments, total premium, total fees, an EFT flag, a down payment id and a description,
        /// and returns ExecuteScalar&lt;int&gt;'s value. The amounts are stored as passed:
        /// totalPremium is not recomputed from, say, 6 payments of 100 plus a down payment.
        /// </summary>
        public virtual int InsertPaymentPlan(int quoteId
            , int paymentPlanListId
            , decimal downPaymentAmount
            , decimal monthlyPayment
            , int numberOfPayments
            , decimal totalPremium
            , decimal totalFees
            , bool isDeleted
            , bool isEft
            , int downPaymentId
            , string PlanDescription)
        {
            using (var sqlCommand = NewSproc("Portal.InsertPaymentPlan"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@PaymentPlanListId", SqlDbType.Int, paymentPlanListId);
                AddParameter(sqlCommand, "@DownPaymentAmount", SqlDbType.Decimal, downPaymentAmount);
                AddParameter(sqlCommand, "@MonthlyPayment", SqlDbType.Decimal, monthlyPayment);
                AddParameter(sqlCommand, "@NumberOfPayments", SqlDbType.Int, numberOfPayments);
                AddParameter(sqlCommand, "@TotalPremium", SqlDbType.Decimal, totalPremium);
                AddParameter(sqlCommand, "@TotalFees", SqlDbType.Decimal, totalFees);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@IsEft", SqlDbType.Bit, isEft);
                AddParameter(sqlCommand, "@DownPaymentId", SqlDbType.Int, downPaymentId);
                AddParameter(sqlCommand, "@PlanDescription", SqlDbType.VarChar, PlanDescription);

                return ExecuteScalar<int>(sqlCommand);

            }
        }

        /// <summary>
        /// Rewrites every field of the payment plan identified by paymentPlanId. The four Decimal
        /// amounts are passed through unchanged, with no cross-check between them.
        /// </summary>
        public virtual void UpdatePaymentPlan(int paymentPlanId, int quoteId
            , int paymentPlanListId
            , decimal downPaymentAmount
            , decimal monthlyPayment
            , int numberOfPayments
            , decimal totalPremium
            , decimal totalFees
            , bool isDeleted
            , bool isEft
            , int downPaymentId
            , string PlanDescription)
        {
            using (var sqlCommand = NewSproc("Portal.UpdatePaymentPlan"))
            {
                AddParameter(sqlCommand, "@PaymentPlanId", SqlDbType.Int, paymentPlanId);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@PaymentPlanListId", SqlDbType.Int, paymentPlanListId);
                AddParameter(sqlCommand, "@DownPaymentAmount", SqlDbType.Decimal, downPaymentAmount);
                AddParameter(sqlCommand, "@MonthlyPayment", SqlDbType.Decimal, monthlyPayment);
                AddParameter(sqlCommand, "@NumberOfPayments", SqlDbType.Int, numberOfPayments);
                AddParameter(sqlCommand, "@TotalPremium", SqlDbType.Decimal, totalPremium);
                AddParameter(sqlCommand, "@TotalFees", SqlDbType.Decimal, totalFees);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@IsEft", SqlDbType.Bit, isEft);
                AddParameter(sqlCommand, "@DownPaymentId", SqlDbType.Int, downPaymentId);
                AddParameter(sqlCommand, "@PlanDescription", SqlDbType.VarChar, PlanDescription);

                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Reads the payment plan of a quote. It takes no showDeleted argument, unlike the
        /// installment and fee readers keyed by the plan.
        /// </summary>
        public virtual DataTable SelectPaymentPlanByQuoteId(int quoteId)
        {
            using (var sqlCommand = NewSproc("Portal.SelectPaymentPlanByQuoteId"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);

                return FillTable(sqlCommand);
            }
        }


        /// <summary>
        /// Records one installment of a payment plan, with its number, due date, charged premium
        /// and paid amount, and returns ExecuteScalar&lt;int&gt;'s value.
        /// </summary>
        public virtual int InsertInstallment(int paymentPlanId, int number, DateTime dueDate, decimal chargedPremium, decimal paid, bool isDeleted)
        {
            // The cutoff is strict: a due date of 2000-01-01 or earlier, including the DateTime
            // default, is left off the call.
            var dateMin = new DateTime(2000, 1, 1);
            using (var sqlCommand = NewSproc("Portal.InsertInstallment"))
            {
                AddParameter(sqlCommand, "@PaymentPlanId", SqlDbType.Int, paymentPlanId);
                AddParameter(sqlCommand, "@Number", SqlDbType.Int, number);
                // A due date passing the cutoff is sent as Date, so only its calendar day reaches
                // the procedure.
                if (dueDate > dateMin)
                {
                    AddParameter(sqlCommand, "@DueDate", SqlDbType.Date, dueDate);
                }
                AddParameter(sqlCommand, "@ChargedPremium", SqlDbType.Decimal, chargedPremium);
                AddParameter(sqlCommand, "@Paid", SqlDbType.Decimal, paid);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites every field of the installment identified by installmentId. Here dueDate is
        /// bound on every call as Date.
        /// </summary>
        public virtual void UpdateInstallment(int installmentId, int paymentPlanId, int number, DateTime dueDate, decimal chargedPremium, decimal paid, bool isDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateInstallment"))
            {
                AddParameter(sqlCommand, "@InstallmentId", SqlDbType.Int, installmentId);
                AddParameter(sqlCommand, "@PaymentPlanId", SqlDbType.Int, paymentPlanId);
                AddParameter(sqlCommand, "@Number", SqlDbType.Int, number);
                AddParameter(sqlCommand, "@DueDate", SqlDbType.Date, dueDate);
                AddParameter(sqlCommand, "@ChargedPremium", SqlDbType.Decimal, chargedPremium);
                AddParameter(sqlCommand, "@Paid", SqlDbType.Decimal, paid);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);

                ExecuteNonQuery(sqlCommand);
            }

        }

        public virtual DataTable SelectInstallmentsByPaymentPlanId(int paymentPlanId, bool showDeleted=false)
        {
            using (var sqlCommand = NewSproc("Portal.SelectInstallmentsByPaymentPlanId"))
            {
                AddParameter(sqlCommand, "@PaymentPlanId", SqlDbType.Int, paymentPlanId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);
                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Records an underwriting flag on a quote: scope, list entry and reference ids, cleared
        /// state with who cleared it and when, hard stop and private flags, and a description.
        /// Returns ExecuteScalar&lt;int&gt;'s value.
        /// </summary>
        public virtual int InsertUnderwritingFlag(int flagScopeId
            , int flagListId
            , int flagReference
            , int quoteId
            , bool isDeleted
            , bool isCleared
            , string clearedBy
            , DateTime dateCleared
            , bool hardStop
            , bool isPrivate
            , string flagDescription)
        {
            using (var sqlCommand = NewSproc("Portal.InsertUnderwritingFlag"))
            {
                AddParameter(sqlCommand, "@FlagScopeId", SqlDbType.Int, flagScopeId);
                AddParameter(sqlCommand, "@FlagListId", SqlDbType.Int, flagListId);
                AddParameter(sqlCommand, "@FlagReference", SqlDbType.Int, flagReference);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@IsCleared", SqlDbType.Bit, isCleared);
                AddParameter(sqlCommand, "@ClearedBy", SqlDbType.VarChar, clearedBy);
                // A DateTime of exactly MinValue becomes SqlDateTime.Null, so the parameter is
                // still present and carries a database NULL instead of being left off. Both
                // branches convert to SqlDateTime, so any other date before 1753-01-01 throws
                // SqlTypeException at this conversion, before the call is made.
                AddParameter(sqlCommand, "@DateCleared", SqlDbType.DateTime, dateCleared.Equals(DateTime.MinValue) ? SqlDateTime.Null : dateCleared);
                AddParameter(sqlCommand, "@HardStop", SqlDbType.Bit, hardStop);
                AddParameter(sqlCommand, "@IsPrivate", SqlDbType.Bit, isPrivate);
                AddParameter(sqlCommand, "@FlagDescription", SqlDbType.VarChar, flagDescription);

                return ExecuteScalar<int>(sqlCommand);

            }
        }

        public virtual DataTable SelectUnderwritingFlagsByQuoteId(int quoteId, bool showDeleted=false)
        {
            using (var sqlCommand = NewSproc("Portal.SelectUnderwritingFlagsByQuoteId"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites every field of the flag identified by underwritingFlagId. Clearing a flag is
        /// done by passing isCleared, clearedBy and dateCleared through this call.
        /// </summary>
        public virtual void UpdateUnderwritingFlag(int underwritingFlagId
            , int flagScopeId
            , int flagListId
            , int flagReference
            , int quoteId
            , bool isDeleted
            , bool isCleared
            , string clearedBy
            , DateTime dateCleared
            , bool hardStop
            , bool isPrivate
            , string flagDescription)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateUnderwritingFlag"))
            {
                AddParameter(sqlCommand, "@UnderwritingFlagId", SqlDbType.Int, underwritingFlagId);
                AddParameter(sqlCommand, "@FlagScopeId", SqlDbType.Int, flagScopeId);
                AddParameter(sqlCommand, "@FlagListId", SqlDbType.Int, flagListId);
                AddParameter(sqlCommand, "@FlagReference", SqlDbType.Int, flagReference);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@IsCleared", SqlDbType.Bit, isCleared);
                AddParameter(sqlCommand, "@ClearedBy", SqlDbType.VarChar, clearedBy);
                // As in the insert, the DateTime minimum becomes a database NULL here, so an
                // uncleared flag sends @DateCleared as NULL rather than omitting it.
                AddParameter(sqlCommand, "@DateCleared", SqlDbType.DateTime, dateCleared.Equals(DateTime.MinValue) ? SqlDateTime.Null : dateCleared);
                AddParameter(sqlCommand, "@HardStop", SqlDbType.Bit, hardStop);
                AddParameter(sqlCommand, "@IsPrivate", SqlDbType.Bit, isPrivate);
                AddParameter(sqlCommand, "@FlagDescription", SqlDbType.VarChar, flagDescription);

                ExecuteNonQuery(sqlCommand);
            }
        }


        /// <summary>
        /// Records the answer to one underwriting question on a quote, with comments and deleted
        /// and producer flags, and returns ExecuteScalar&lt;int&gt;'s value.
        /// </summary>
        public virtual int InsertUnderwritingQuestion(int quoteId, int questionListId, bool? answer, string comments, bool isDeleted, bool isProducer)
        {
            using (var sqlCommand = NewSproc("Portal.InsertUnderwritingQuestion"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@QuestionListId", SqlDbType.Int, questionListId);
                // The answer has three states: true is sent as 1, false as 0, and null leaves
                // @Answer off the call so the procedure's default applies.
                if (answer.HasValue)
                {
                    AddParameter(sqlCommand, "@Answer", SqlDbType.Bit, answer);
                }
                AddParameter(sqlCommand, "@Comments", SqlDbType.VarChar, comments);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@IsProducer", SqlDbType.Bit, isProducer);

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        public virtual DataTable SelectUnderwritingQuestionsByQuoteId(int quoteId, bool showDeleted=false)
        {
            using (var sqlCommand = NewSproc("Portal.SelectUnderwritingQuestionsByQuoteId"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }

        }

        public virtual void UpdateUnderwritingQuestion(int underwritingQuestionId, int quoteId, int questionListId, bool? answer, string comments, bool isDeleted, bool isProducer)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateUnderwritingQuestion"))
            {
                AddParameter(sqlCommand, "@UnderwritingQuestionId", SqlDbType.Int, underwritingQuestionId);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@QuestionListId", SqlDbType.Int, questionListId);
                if (answer.HasValue)
                {
                    AddParameter(sqlCommand, "@Answer", SqlDbType.Bit, answer);
                }
                AddParameter(sqlCommand, "@Comments", SqlDbType.VarChar, comments);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@IsProducer", SqlDbType.Bit, isProducer);

                ExecuteNonQuery(sqlCommand);

            }
        }

        /// <summary>
        /// Sends the forty-nine values describing one vehicle on a quote to Portal.InsertVehicle
        /// and returns ExecuteScalar&lt;int&gt;'s value. The values cover identification, usage and
        /// mileage, address references, condition flags, valuation, safety features and risk
        /// markers. Cost new, actual cash value and stated value are ints, while
        /// physicalDamageSurcharge is the only Decimal. With this many ints and bools in a row,
        /// positional callers must follow the signature exactly, since most swaps compile.
        /// </summary>
        public virtual int InsertVehicle(int quoteId
            , int vehicleNumber
            , int lookupTypeId
            , string vin
            , string vinPattern
            , int year
            , string make
            , string model
            , int bodyTypeId
            , int performanceTypeId
            , int primaryUseTypeId
            , string licensePlate
            , int oneWayMiles
            , int annualMileage
            , int odometerReading
            , int daysCommuting
            , string color
            , int garagingAddress
            , int commutingAddress
            , string verifiedHash
            , bool isSalvaged
            , bool isFlooded
            , bool isDeleted
            , string uuid
            , string lossDisposition
            , int assignedDriver
            , int cylinders
            , int antiTheftTypeId
            , int costNewAmount
            , int actualCashValue
            , int statedValue
            , int restraintTypeId
            , bool isGrayMarket
            , bool antiLockBrakes
            , bool isStolen
            , bool isSevereIssues
            , bool isUsedByOthers
            , bool daytimeRunningLights
            , int historyScore
            , int ownershipTypeId
            , bool isFourWheelDrive
            , string licensePlateState
            , string bodyStyle
            , bool isConvertible
            , DateTime? purchaseDate
            , bool highRisk
            , decimal physicalDamageSurcharge
            , bool isUnacceptable
            , bool IsISOOverride)
        {
            using (var sqlCommand = NewSproc("Portal.InsertVehicle"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@VehicleNumber", SqlDbType.Int, vehicleNumber);
                AddParameter(sqlCommand, "@LookupTypeId", SqlDbType.Int, lookupTypeId);
                AddParameter(sqlCommand, "@VIN", SqlDbType.VarChar, vin);
                AddParameter(sqlCommand, "@VINPattern", SqlDbType.VarChar, vinPattern);
                AddParameter(sqlCommand, "@Year", SqlDbType.Int, year);
                AddParameter(sqlCommand, "@Make", SqlDbType.VarChar, make);
                AddParameter(sqlCommand, "@Model", SqlDbType.VarChar, model);
                AddParameter(sqlCommand, "@BodyTypeId", SqlDbType.Int, bodyTypeId);
                AddParameter(sqlCommand, "@PerformanceTypeId", SqlDbType.Int, performanceTypeId);
                AddParameter(sqlCommand, "@PrimaryUseTypeId", SqlDbType.Int, primaryUseTypeId);
                AddParameter(sqlCommand, "@LicensePlate", SqlDbType.VarChar, licensePlate);
                AddParameter(sqlCommand, "@OneWayMiles", SqlDbType.Int, oneWayMiles);
                AddParameter(sqlCommand, "@AnnualMileage", SqlDbType.Int, annualMileage);
                AddParameter(sqlCommand, "@OdometerReading", SqlDbType.Int, odometerReading);
                AddParameter(sqlCommand, "@DaysCommuting", SqlDbType.Int, daysCommuting);
                AddParameter(sqlCommand, "@Color", SqlDbType.VarChar, color);
                AddParameter(sqlCommand, "@GaragingAddress", SqlDbType.Int, garagingAddress);
                AddParameter(sqlCommand, "@CommutingAddress", SqlDbType.Int, commutingAddress);
                AddParameter(sqlCommand, "@VerifiedHash", SqlDbType.VarChar, verifiedHash);
                AddParameter(sqlCommand, "@IsSalvaged", SqlDbType.Bit, isSalvaged);
                AddParameter(sqlCommand, "@IsFlooded", SqlDbType.Bit, isFlooded);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, uuid);
                AddParameter(sqlCommand, "@LossDisposition", SqlDbType.VarChar, lossDisposition);
                AddParameter(sqlCommand, "@AssignedDriver", SqlDbType.Int, assignedDriver);
                AddParameter(sqlCommand, "@Cylinders", SqlDbType.Int, cylinders);
                AddParameter(sqlCommand, "@AntiTheftTypeId", SqlDbType.Int, antiTheftTypeId);
                AddParameter(sqlCommand, "@CostNewAmount", SqlDbType.Int, costNewAmount);
                AddParameter(sqlCommand, "@ActualCashValue", SqlDbType.Int, actualCashValue);
                AddParameter(sqlCommand, "@StatedValue", SqlDbType.Int, statedValue);
                AddParameter(sqlCommand, "@RestraintTypeId", SqlDbType.Int, restraintTypeId);
                AddParameter(sqlCommand, "@IsGrayMarket", SqlDbType.Bit, isGrayMarket);
                AddParameter(sqlCommand, "@AntiLockBrakes", SqlDbType.Bit, antiLockBrakes);
                AddParameter(sqlCommand, "@IsStolen", SqlDbType.Bit, isStolen);
                AddParameter(sqlCommand, "@IsSevereIssues", SqlDbType.Bit, isSevereIssues);
                AddParameter(sqlCommand, "@IsUsedByOthers", SqlDbType.Bit, isUsedByOthers);
                AddParameter(sqlCommand, "@DaytimeRunningLights", SqlDbType.Bit, daytimeRunningLights);
                AddParameter(sqlCommand, "@HistoryScore", SqlDbType.Int, historyScore);
                AddParameter(sqlCommand, "@OwnershipTypeId", SqlDbType.Int, ownershipTypeId);
                AddParameter(sqlCommand, "@IsFourWheelDrive", SqlDbType.Bit, isFourWheelDrive);
                AddParameter(sqlCommand, "@LicensePlateState", SqlDbType.VarChar, licensePlateState);
                AddParameter(sqlCommand, "@BodyStyle", SqlDbType.VarChar, bodyStyle);
                AddParameter(sqlCommand, "@IsConvertible", SqlDbType.Bit, isConvertible);
                // A null purchaseDate, or one equal to DateTime.MinValue, is left off the call.
                // Any other value goes as DateTime with its time of day.
                if (purchaseDate.HasValue && purchaseDate.Value != DateTime.MinValue)
                {
                    AddParameter(sqlCommand, "@PurchaseDate", SqlDbType.DateTime, purchaseDate);
                }
                AddParameter(sqlCommand, "@HighRisk", SqlDbType.Bit, highRisk);
                // The surcharge goes as Decimal, so it keeps its fractional part.
                AddParameter(sqlCommand, "@PhysicalDamageSurcharge", SqlDbType.Decimal, physicalDamageSurcharge);
                AddParameter(sqlCommand, "@IsUnacceptable", SqlDbType.Bit, isUnacceptable);
                AddParameter(sqlCommand, "@IsISOOverride", SqlDbType.Bit, IsISOOverride);
                
            
                return ExecuteScalar<int>(sqlCommand);
            }
        }

        public virtual DataTable SelectVehiclesByQuoteId(int quoteId, bool showDeleted = false)
        {
            using (var sqlCommand = NewSproc("Portal.SelectvehiclesByQuoteId"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites every field of the vehicle identified by vehicleId. The optional purchase date
        /// follows InsertVehicle's rule: it is left off when null or equal to the minimum.
        /// </summary>
        public virtual void UpdateVehicle(int vehicleId
            , int quoteId
            , int vehicleNumber
            , int lookupTypeId
            , string vin
            , string vinPattern
            , int year
            , string make
            , string model
            , int bodyTypeId
            , int performanceTypeId
            , int primaryUseTypeId
            , string licensePlate
            , int oneWayMiles
            , int annualMileage
            , int odometerReading
            , int daysCommuting
            , string color
            , int garagingAddress
            , int commutingAddress
            , string verifiedHash
            , bool isSalvaged
            , bool isFlooded
            , bool isDeleted
            , string uuid
            , string lossDisposition
            , int assignedDriver
            , int cylinders
            , int antiTheftTypeId
            , int costNewAmount
            , int actualCashValue
            , int statedValue
            , int restraintTypeId
            , bool isGrayMarket
            , bool antiLockBrakes
            , bool isStolen
            , bool isSevereIssues
            , bool isUsedByOthers
            , bool daytimeRunningLights
            , int historyScore
            , int ownershipTypeId
            , bool isFourWheelDrive
            , string licensePlateState
            , string bodyStyle
            , bool isConvertible
            , DateTime? purchaseDate
            , bool highRisk
            , decimal physicalDamageSurcharge
            , bool isUnacceptable
            , bool IsISOOverride)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateVehicle"))
            {
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, vehicleId);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@VehicleNumber", SqlDbType.Int, vehicleNumber);
                AddParameter(sqlCommand, "@LookupTypeId", SqlDbType.Int, lookupTypeId);
                AddParameter(sqlCommand, "@VIN", SqlDbType.VarChar, vin);
                AddParameter(sqlCommand, "@VINPattern", SqlDbType.VarChar, vinPattern);
                AddParameter(sqlCommand, "@Year", SqlDbType.Int, year);
                AddParameter(sqlCommand, "@Make", SqlDbType.VarChar, make);
                AddParameter(sqlCommand, "@Model", SqlDbType.VarChar, model);
                AddParameter(sqlCommand, "@BodyTypeId", SqlDbType.Int, bodyTypeId);
                AddParameter(sqlCommand, "@PerformanceTypeId", SqlDbType.Int, performanceTypeId);
                AddParameter(sqlCommand, "@PrimaryUseTypeId", SqlDbType.Int, primaryUseTypeId);
                AddParameter(sqlCommand, "@LicensePlate", SqlDbType.VarChar, licensePlate);
                AddParameter(sqlCommand, "@OneWayMiles", SqlDbType.Int, oneWayMiles);
                AddParameter(sqlCommand, "@AnnualMileage", SqlDbType.Int, annualMileage);
                AddParameter(sqlCommand, "@OdometerReading", SqlDbType.Int, odometerReading);
                AddParameter(sqlCommand, "@DaysCommuting", SqlDbType.Int, daysCommuting);
                AddParameter(sqlCommand, "@Color", SqlDbType.VarChar, color);
                AddParameter(sqlCommand, "@GaragingAddress", SqlDbType.Int, garagingAddress);
                AddParameter(sqlCommand, "@CommutingAddress", SqlDbType.Int, commutingAddress);
                AddParameter(sqlCommand, "@VerifiedHash", SqlDbType.VarChar, verifiedHash);
                AddParameter(sqlCommand, "@IsSalvaged", SqlDbType.Bit, isSalvaged);
                AddParameter(sqlCommand, "@IsFlooded", SqlDbType.Bit, isFlooded);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, uuid);
                AddParameter(sqlCommand, "@LossDisposition", SqlDbType.VarChar, lossDisposition);
                AddParameter(sqlCommand, "@AssignedDriver", SqlDbType.Int, assignedDriver);
                AddParameter(sqlCommand, "@Cylinders", SqlDbType.Int, cylinders);
                AddParameter(sqlCommand, "@AntiTheftTypeId", SqlDbType.Int, antiTheftTypeId);
                AddParameter(sqlCommand, "@CostNewAmount", SqlDbType.Int, costNewAmount);
                AddParameter(sqlCommand, "@ActualCashValue", SqlDbType.Int, actualCashValue);
                AddParameter(sqlCommand, "@StatedValue", SqlDbType.Int, statedValue);
                AddParameter(sqlCommand, "@RestraintTypeId", SqlDbType.Int, restraintTypeId);
                AddParameter(sqlCommand, "@IsGrayMarket", SqlDbType.Bit, isGrayMarket);
                AddParameter(sqlCommand, "@AntiLockBrakes", SqlDbType.Bit, antiLockBrakes);
                AddParameter(sqlCommand, "@IsStolen", SqlDbType.Bit, isStolen);
                AddParameter(sqlCommand, "@IsSevereIssues", SqlDbType.Bit, isSevereIssues);
                AddParameter(sqlCommand, "@IsUsedByOthers", SqlDbType.Bit, isUsedByOthers);
                AddParameter(sqlCommand, "@DaytimeRunningLights", SqlDbType.Bit, daytimeRunningLights);
                AddParameter(sqlCommand, "@HistoryScore", SqlDbType.Int, historyScore);
                AddParameter(sqlCommand, "@OwnershipTypeId", SqlDbType.Int, ownershipTypeId);
                AddParameter(sqlCommand, "@IsFourWheelDrive", SqlDbType.Bit, isFourWheelDrive);
                AddParameter(sqlCommand, "@LicensePlateState", SqlDbType.VarChar, licensePlateState);
                AddParameter(sqlCommand, "@BodyStyle", SqlDbType.VarChar, bodyStyle);
                AddParameter(sqlCommand, "@IsConvertible", SqlDbType.Bit, isConvertible);
                if (purchaseDate.HasValue && purchaseDate.Value != DateTime.MinValue)
                {
                    AddParameter(sqlCommand, "@PurchaseDate", SqlDbType.DateTime, purchaseDate);
                }
                AddParameter(sqlCommand, "@HighRisk", SqlDbType.Bit, highRisk);
                AddParameter(sqlCommand, "@PhysicalDamageSurcharge", SqlDbType.Decimal, physicalDamageSurcharge);
                AddParameter(sqlCommand, "@IsUnacceptable", SqlDbType.Int, isUnacceptable);
                AddParameter(sqlCommand, "@IsISOOverride", SqlDbType.Bit, IsISOOverride);

                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Records a violation for a driver, with source, incident and conviction dates, DMV
        /// points, severity, fault and challenge flags, list entry, code, percent at fault, points
        /// and a number. Returns ExecuteScalar&lt;int&gt;'s value.
        /// </summary>
        public virtual int InsertViolation(int driverId
            , int sourceId
            , DateTime? incidentDate
            , DateTime? convictionDate
            , int dmvPoints
            , int severityId
            , bool causedBI
            , bool faultChallenged
            , bool isDeleted
            , string uuid
            , int violationListId
            , string code
            , int percentAtFault
            , int points
            , bool canChallenge
            , int violationNumber)
        {
            using (var sqlCommand = NewSproc("Portal.InsertViolation"))
            {
                AddParameter(sqlCommand, "@DriverId", SqlDbType.Int, driverId);
                AddParameter(sqlCommand, "@ViolationListId", SqlDbType.Int, violationListId);
                AddParameter(sqlCommand, "@Code", SqlDbType.VarChar, code);
                AddParameter(sqlCommand, "@SourceId", SqlDbType.Int, sourceId);
                // The lifted > comparison is false for null, so a missing incidentDate is left
                // off, like the DateTime minimum. A date that is sent goes as Date, without its
                // time of day.
                if (incidentDate > DateTime.MinValue)
                {
                    AddParameter(sqlCommand, "@IncidentDate", SqlDbType.Date, incidentDate);
                }
                if (convictionDate > DateTime.MinValue)
                {
                    AddParameter(sqlCommand, "@ConvictionDate", SqlDbType.Date, convictionDate);
                }
                AddParameter(sqlCommand, "@DMVPoints", SqlDbType.Int, dmvPoints);
                AddParameter(sqlCommand, "@SeverityId", SqlDbType.Int, severityId);
                AddParameter(sqlCommand, "@CausedBI", SqlDbType.Bit, causedBI);
                AddParameter(sqlCommand, "@FaultChallenged", SqlDbType.Bit, faultChallenged);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, uuid);
                AddParameter(sqlCommand, "@PercentAtFault", SqlDbType.Int, percentAtFault);
                AddParameter(sqlCommand, "@Points", SqlDbType.Int, points);
                AddParameter(sqlCommand, "@CanChallenge", SqlDbType.Bit, canChallenge);
                AddParameter(sqlCommand, "@ViolationNumber", SqlDbType.Int, violationNumber);

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        public virtual DataTable SelectViolationsByDriverId(int driverId, bool showDeleted=false)
        {
            using (var sqlCommand = NewSproc("Portal.SelectViolationsByDriverId"))
            {
                AddParameter(sqlCommand, "@DriverId", SqlDbType.Int, driverId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites every field of the violation identified by violationId, through the
        /// Portal.UpdateViolations procedure named below.
        /// </summary>
        public virtual void UpdateViolation(int violationId
            , int driverId
            , int sourceId
            , DateTime? incidentDate
            , DateTime? convictionDate
            , int dmvPoints
            , int severityId
            , bool causedBI
            , bool faultChallenged
            , bool isDeleted
            , string uuid
            , int violationListId
            , string code
            , int percentAtFault
            , int points
            , bool canChallenge
            , int violationNumber)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateViolations"))
            {
                AddParameter(sqlCommand, "@ViolationId", SqlDbType.Int, violationId);
                AddParameter(sqlCommand, "@DriverId", SqlDbType.Int, driverId);
                AddParameter(sqlCommand, "@ViolationListId", SqlDbType.Int, violationListId);
                AddParameter(sqlCommand, "@Code", SqlDbType.VarChar, code);
                AddParameter(sqlCommand, "@SourceId", SqlDbType.Int, sourceId);
                // The same null-or-minimum rule as the insert applies to both dates here; each one
                // is decided on its own.
                if (incidentDate > DateTime.MinValue)
                {
                    AddParameter(sqlCommand, "@IncidentDate", SqlDbType.Date, incidentDate);
                }
                if (convictionDate > DateTime.MinValue)
                {
                    AddParameter(sqlCommand, "@ConvictionDate", SqlDbType.Date, convictionDate);
                }
                AddParameter(sqlCommand, "@DMVPoints", SqlDbType.Int, dmvPoints);
                AddParameter(sqlCommand, "@SeverityId", SqlDbType.Int, severityId);
                AddParameter(sqlCommand, "@CausedBI", SqlDbType.Bit, causedBI);
                AddParameter(sqlCommand, "@FaultChallenged", SqlDbType.Bit, faultChallenged);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, uuid);
                AddParameter(sqlCommand, "@PercentAtFault", SqlDbType.Int, percentAtFault);
                AddParameter(sqlCommand, "@Points", SqlDbType.Int, points);
                AddParameter(sqlCommand, "@CanChallenge", SqlDbType.Bit, canChallenge);
                AddParameter(sqlCommand, "@ViolationNumber", SqlDbType.Int, violationNumber);

                ExecuteNonQuery(sqlCommand);
            }
        }


        /// <summary>
        /// Records a claimant attached to a claim, with driver number and action, title, name
        /// parts, birth date, gender, license details, deleted flag and tax id, and returns
        /// ExecuteScalar&lt;int&gt;'s value.
        /// </summary>
        public virtual int InsertClaimant(int claimId
            , string uuid
            , int driverNumber
            , string driverAction
            , string title
            , string firstName
            , string middleName
            , string lastName
            , string suffix
            , DateTime dateOfBirth
            , string gender
            , string licenseNumber
            , string licenseState
            , bool isDeleted
            , string taxId)
        {
            using (var sqlCommand = NewSproc("Portal.InsertClaimant"))
            {
                AddParameter(sqlCommand, "@ClaimId", SqlDbType.Int, claimId);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, uuid);
                AddParameter(sqlCommand, "@DriverNumber", SqlDbType.Int, driverNumber);
                AddParameter(sqlCommand, "@DriverAction", SqlDbType.VarChar, driverAction);
                AddParameter(sqlCommand, "@Title", SqlDbType.VarChar, title);
                AddParameter(sqlCommand, "@FirstName", SqlDbType.VarChar, firstName);
                AddParameter(sqlCommand, "@MiddleName", SqlDbType.VarChar, middleName);
                AddParameter(sqlCommand, "@LastName", SqlDbType.VarChar, lastName);
                AddParameter(sqlCommand, "@Suffix", SqlDbType.VarChar, suffix);
                // The birth date is sent on every call as DateTime, so it has to fall within the
                // SQL datetime range that starts in 1753. Gender here goes as VarChar rather than
                // Char.
                AddParameter(sqlCommand, "@DateOfBirth", SqlDbType.DateTime, dateOfBirth);
                AddParameter(sqlCommand, "@Gender", SqlDbType.VarChar, gender);
                AddParameter(sqlCommand, "@LicenseNumber", SqlDbType.VarChar, licenseNumber);
                AddParameter(sqlCommand, "@LicenseState", SqlDbType.VarChar, licenseState);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@TaxId", SqlDbType.VarChar, taxId);


                return ExecuteScalar<int>(sqlCommand);
            }
        }

        public virtual DataTable SelectClaimantsByClaimId(int claimId, bool showDeleted=false)
        {
            using (var sqlCommand = NewSproc("Portal.SelectClaimantsByClaimId"))
            {
                AddParameter(sqlCommand, "@ClaimId", SqlDbType.Int, claimId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }

        }

        /// <summary>
        /// Rewrites every field of the claimant identified by claimantId. The birth date is again
        /// sent without a cutoff.
        /// </summary>
        public virtual void UpdateClaimant(int claimantId
            , int claimId
            , string uuid
            , int driverNumber
            , string driverAction
            , string title
            , string firstName
            , string middleName
            , string lastName
            , string suffix
            , DateTime dateOfBirth
            , string gender
            , string licenseNumber
            , string licenseState
            , bool isDeleted
            , string taxId)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateClaimant"))
            {
                AddParameter(sqlCommand, "@ClaimantId", SqlDbType.Int, claimantId);
                AddParameter(sqlCommand, "@ClaimId", SqlDbType.Int, claimId);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, uuid);
                AddParameter(sqlCommand, "@DriverNumber", SqlDbType.Int, driverNumber);
                AddParameter(sqlCommand, "@DriverAction", SqlDbType.VarChar, driverAction);
                AddParameter(sqlCommand, "@Title", SqlDbType.VarChar, title);
                AddParameter(sqlCommand, "@FirstName", SqlDbType.VarChar, firstName);
                AddParameter(sqlCommand, "@MiddleName", SqlDbType.VarChar, middleName);
                AddParameter(sqlCommand, "@LastName", SqlDbType.VarChar, lastName);
                AddParameter(sqlCommand, "@Suffix", SqlDbType.VarChar, suffix);
                AddParameter(sqlCommand, "@DateOfBirth", SqlDbType.DateTime, dateOfBirth);
                AddParameter(sqlCommand, "@Gender", SqlDbType.VarChar, gender);
                AddParameter(sqlCommand, "@LicenseNumber", SqlDbType.VarChar, licenseNumber);
                AddParameter(sqlCommand, "@LicenseState", SqlDbType.VarChar, licenseState);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@TaxId", SqlDbType.VarChar, taxId);

                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Records a payment made on a claim, with a Decimal amount, disposition and claim type
        /// strings, deleted flag and uuid, and returns ExecuteScalar&lt;int&gt;'s value.
        /// </summary>
        public virtual int InsertClaimPayment(int claimId
            , decimal amountPaid
            , string disposition
            , string claimType
            , bool isDeleted
            , string uuid)
        {
            using (var sqlCommand = NewSproc("Portal.InsertClaimPayment"))
            {
                AddParameter(sqlCommand, "@ClaimId", SqlDbType.Int, claimId);
                AddParameter(sqlCommand, "@AmountPaid", SqlDbType.Decimal, amountPaid);
                AddParameter(sqlCommand, "@Disposition", SqlDbType.VarChar, disposition);
                AddParameter(sqlCommand, "@ClaimType", SqlDbType.VarChar, claimType);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, uuid);


                return ExecuteScalar<int>(sqlCommand);
            }
        }

        /// <summary>
        /// Reads the payments of a claim. showDeleted has no default here, so every caller must
        /// pass it.
        /// </summary>
        public virtual DataTable SelectClaimPaymentsByClaimId(int claimId, bool showDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.SelectClaimPaymentsByClaimId"))
            {
                AddParameter(sqlCommand, "@ClaimId", SqlDbType.Int, claimId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites every field of the claim payment identified by claimPaymentId, including the
        /// claim it belongs to.
        /// </summary>
        public virtual void UpdateClaimPayment(int claimPaymentId
            , int claimId
            , decimal amountPaid
            , string disposition
            , string claimType
            , bool isDeleted
            , string uuid)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateClaimPayment"))
            {
                AddParameter(sqlCommand, "@ClaimPaymentId", SqlDbType.Int, claimPaymentId);
                AddParameter(sqlCommand, "@ClaimId", SqlDbType.Int, claimId);
                AddParameter(sqlCommand, "@AmountPaid", SqlDbType.Decimal, amountPaid);
                AddParameter(sqlCommand, "@Disposition", SqlDbType.VarChar, disposition);
                AddParameter(sqlCommand, "@ClaimType", SqlDbType.VarChar, claimType);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@Uuid", SqlDbType.VarChar, uuid);

                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Records a third-party report ordered for a quote, with order date, history, source,
        /// status and type ids, and returns ExecuteScalar&lt;int&gt;'s value.
        /// </summary>
        public virtual int InsertThirdPartyReport(int quoteId
            , DateTime dateOrdered
            , int historyId
            , int sourceId
            , int reportStatusId
            , bool isDeleted
            , int reportTypeId)
        {
            using (var sqlCommand = NewSproc("Portal.InsertThirdPartyReport"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                // dateOrdered is sent on every call as DateTime with no cutoff, so it must lie
                // within the SQL datetime range.
                AddParameter(sqlCommand, "@DateOrdered", SqlDbType.DateTime, dateOrdered);
                AddParameter(sqlCommand, "@HistoryId", SqlDbType.Int, historyId);
                AddParameter(sqlCommand, "@SourceId", SqlDbType.Int, sourceId);
                AddParameter(sqlCommand, "@ReportStatusId", SqlDbType.Int, reportStatusId);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@ReportTypeId", SqlDbType.Int, reportTypeId);

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        public virtual DataTable SelectThirdPartyReportsByQuoteId(int quoteId, bool showDeleted=false)
        {
            using (var sqlCommand = NewSproc("Portal.SelectThirdPartyReportsByQuoteId"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites every field of the report identified by thirdPartyReportId, status included.
        /// This is the call that moves a report from one status id to another.
        /// </summary>
        public virtual void UpdateThirdPartyReport(int thirdPartyReportId
            , int quoteId
            , DateTime dateOrdered
            , int historyId
            , int sourceId
            , int reportStatusId
            , bool isDeleted
            , int reportTypeId)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateThirdPartyReport"))
            {
                AddParameter(sqlCommand, "@ThirdpartyReportId", SqlDbType.Int, thirdPartyReportId);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@DateOrdered", SqlDbType.DateTime, dateOrdered);
                AddParameter(sqlCommand, "@HistoryId", SqlDbType.Int, historyId);
                AddParameter(sqlCommand, "@SourceId", SqlDbType.Int, sourceId);
                AddParameter(sqlCommand, "@ReportStatusId", SqlDbType.Int, reportStatusId);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@ReportTypeId", SqlDbType.Int, reportTypeId);

                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Records a coverage attached to a vehicle and returns ExecuteScalar&lt;int&gt;'s value.
        /// Unlike InsertCoverage it takes no scope or reference: the vehicleId alone places it. The
        /// three premium figures go as Decimal.
        /// </summary>
        public virtual int InsertVehicleCoverage(int vehicleId
            , int coverageCodeId
            , int coverageLimitId
            , string coverageOptions
            , decimal premium
            , string calculation
            , bool isDeleted
            , decimal premiumChange
            , decimal initialPremium)
        {
            using (var sqlCommand = NewSproc("Portal.InsertVehicleCoverage"))
            {
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, vehicleId);
                AddParameter(sqlCommand, "@CoverageCodeId", SqlDbType.Int, coverageCodeId);
                AddParameter(sqlCommand, "@CoverageLimitId", SqlDbType.Int, coverageLimitId);
                AddParameter(sqlCommand, "@CoverageOptions", SqlDbType.VarChar, coverageOptions);
                AddParameter(sqlCommand, "@Premium", SqlDbType.Decimal, premium);
                AddParameter(sqlCommand, "@PremiumChange", SqlDbType.Decimal, premiumChange);
                AddParameter(sqlCommand, "@Calculation", SqlDbType.VarChar, calculation);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@InitialPremium", SqlDbType.Decimal, initialPremium);

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        /// <summary>
        /// Reads the coverages of one vehicle through their own procedure, separate from the
        /// quote-level coverage reader.
        /// </summary>
        public virtual DataTable SelectCoveragesByVehicleId(int vehicleId, bool showDeleted=false)
        {
            using (var sqlCommand = NewSproc("Portal.SelectCoveragesByVehicleId"))
            {
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, vehicleId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites every field of the vehicle coverage identified by coverageId, with the same
        /// Decimal premium trio as the insert.
        /// </summary>
        public virtual void UpdateVehicleCoverage(int coverageId
            , int vehicleId
            , int coverageCodeId
            , int coverageLimitId
            , string coverageOptions
            , decimal premium
            , string calculation
            , bool isDeleted
            , decimal premiumChange
            , decimal initialPremium)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateVehicleCoverage"))
            {
                AddParameter(sqlCommand, "@CoverageId", SqlDbType.Int, coverageId);
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, vehicleId);
                AddParameter(sqlCommand, "@CoverageCodeId", SqlDbType.Int, coverageCodeId);
                AddParameter(sqlCommand, "@CoverageLimitId", SqlDbType.Int, coverageLimitId);
                AddParameter(sqlCommand, "@CoverageOptions", SqlDbType.VarChar, coverageOptions);
                AddParameter(sqlCommand, "@Premium", SqlDbType.Decimal, premium);
                AddParameter(sqlCommand, "@PremiumChange", SqlDbType.Decimal, premiumChange);
                AddParameter(sqlCommand, "@Calculation", SqlDbType.VarChar, calculation);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@InitialPremium", SqlDbType.Decimal, initialPremium);

                ExecuteNonQuery(sqlCommand);
            }
        }


        /// <summary>
        /// Records the bank or card payment details of a quote and returns
        /// ExecuteScalar&lt;int&gt;'s value. The details are account holder name, account and
        /// routing numbers, a token, the card's last four digits, an expiration string and a card
        /// type. Unlike most inserts here, it has no deleted flag, and every value is sent as
        /// VarChar text exactly as passed.
        /// </summary>
        public virtual int InsertEFTAccount(int quoteId
            , string nameOnAccount
            , string accountNumber
            , string routingNumber
            , string token
            , string last4
            , string expirationdate
            , string cardtype)
        {
            using (var sqlCommand = NewSproc("Portal.InsertEFTAccount"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@Name_On_Account", SqlDbType.VarChar, nameOnAccount);
                AddParameter(sqlCommand, "@AccountNumber", SqlDbType.VarChar, accountNumber);
                AddParameter(sqlCommand, "@RoutingNumber", SqlDbType.VarChar, routingNumber);
                AddParameter(sqlCommand, "@Token", SqlDbType.VarChar, token);
                AddParameter(sqlCommand, "@CCLastFourDigits", SqlDbType.VarChar, last4);
                AddParameter(sqlCommand, "@CCExpirationDate", SqlDbType.VarChar, expirationdate);
                AddParameter(sqlCommand, "@CardType", SqlDbType.VarChar, cardtype);

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        public virtual void UpdateEFTAccount(int bankAccountId
            , int quoteId
            , string nameOnAccount
            , string accountNumber
            , string routingNumber
            , string token
            , string last4
            , string expirationdate
            , string cardtype)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateEFTAccount"))
            {
                AddParameter(sqlCommand, "@BankAccountId", SqlDbType.Int, bankAccountId);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@Name_On_Account", SqlDbType.VarChar, nameOnAccount);
                AddParameter(sqlCommand, "@AccountNumber", SqlDbType.VarChar, accountNumber);
                AddParameter(sqlCommand, "@RoutingNumber", SqlDbType.VarChar, routingNumber);
                AddParameter(sqlCommand, "@Token", SqlDbType.VarChar, token);
                AddParameter(sqlCommand, "@CCLastFourDigits", SqlDbType.VarChar, last4);
                AddParameter(sqlCommand, "@CCExpirationDate", SqlDbType.VarChar, expirationdate);
                AddParameter(sqlCommand, "@CardType", SqlDbType.VarChar, cardtype);

                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Reads the payment account details of a quote. There is no showDeleted argument, since
        /// these records carry no deleted flag in this class.
        /// </summary>
        public virtual DataTable SelectEFTAccountByQuoteId(int quoteId)
        {
            using (var sqlCommand = NewSproc("Portal.SelectEFTAccountByQuoteId"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Records a quote's prior insurance, with carrier name, days of lapse, expiration date and
        /// two limit strings, and returns ExecuteScalar&lt;int&gt;'s value.
        /// </summary>
        public virtual int InsertPriorInsurance(int quoteId, bool isDeleted, string carrierName, int lapseDays, DateTime expirationDate, string biLimit, string pdLimit)
        {
            using (var sqlCommand = NewSproc("Portal.InsertPriorInsurance"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@CarrierName", SqlDbType.VarChar, carrierName);
                AddParameter(sqlCommand, "@LapseDays", SqlDbType.Int, lapseDays);
                // The same cutoff as the driver birth date: an unset expiration date, or one on or
                // before 1910-01-01, is left off; later dates go as Date.
                if (expirationDate > new DateTime(1910, 1, 1))
                {
                    AddParameter(sqlCommand, "@ExpirationDate", SqlDbType.Date, expirationDate);
                }
                AddParameter(sqlCommand, "@BiLimit", SqlDbType.VarChar, biLimit);
                AddParameter(sqlCommand, "@PdLimit", SqlDbType.VarChar, pdLimit);

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites every field of the prior insurance record identified by priorInsuranceId, with
        /// the same expiration date cutoff as the insert.
        /// </summary>
        public virtual void UpdatePriorInsurance(int priorInsuranceId, int quoteId, bool isDeleted, string carrierName, int lapseDays, DateTime expirationDate, string biLimit, string pdLimit)
        {
            using (var sqlCommand = NewSproc("Portal.UpdatePriorInsurance"))
            {
                AddParameter(sqlCommand, "@PriorInsuranceId", SqlDbType.Int, priorInsuranceId);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@CarrierName", SqlDbType.VarChar, carrierName);
                AddParameter(sqlCommand, "@LapseDays", SqlDbType.Int, lapseDays);
                if (expirationDate > new DateTime(1910, 1, 1))
                {
                    AddParameter(sqlCommand, "@ExpirationDate", SqlDbType.Date, expirationDate);
                }
                AddParameter(sqlCommand, "@BiLimit", SqlDbType.VarChar, biLimit);
                AddParameter(sqlCommand, "@PdLimit", SqlDbType.VarChar, pdLimit);

                ExecuteNonQuery(sqlCommand);
            }


        }

        /// <summary>
        /// Reads the prior insurance records of a quote. showDeleted must be passed, since it has
        /// no default.
        /// </summary>
        public virtual DataTable SelectPriorInsuranceByQuoteId(int quoteId, bool showDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.SelectPriorInsuranceByQuoteId"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Records one name/value pair of quote metadata, both as VarChar text, and returns
        /// ExecuteScalar&lt;int&gt;'s value. Nothing here stops the same dataName being inserted
        /// twice for a quote.
        /// </summary>
        public virtual int InsertPolicyMetaData(int quoteId, bool isDeleted, string dataName, string dataValue)
        {
            using (var sqlCommand = NewSproc("Portal.InsertPolicyMetaData"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@DataName", SqlDbType.VarChar, dataName);
                AddParameter(sqlCommand, "@DataValue", SqlDbType.VarChar, dataValue);

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        /// <summary>
        /// Reads the metadata pairs of a quote. The method is not virtual, and showDeleted has no
        /// default.
        /// </summary>
        public DataTable SelectPolicyMetaDataByQuoteId(int quoteId, bool showDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.SelectPolicyMetaDataByQuoteId"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        public void UpdatePolicyMetaData(int metaDataId, int quoteId, bool isDeleted, string dataName, string dataValue)
        {
            using (var sqlCommand = NewSproc("Portal.UpdatePolicyMetaData"))
            {
                AddParameter(sqlCommand, "@PolicyMetaDataId", SqlDbType.Int, metaDataId);
                AddParameter(sqlCommand, "@PolicyId", SqlDbType.Int, quoteId);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@DataName", SqlDbType.VarChar, dataName);
                AddParameter(sqlCommand, "@DataValue", SqlDbType.VarChar, dataValue);

                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Records one name/value metadata pair for a driver and returns ExecuteScalar&lt;int&gt;'s
        /// value. Like the other metadata methods, it is not virtual.
        /// </summary>
        public int InsertDriverMetaData(int driverId, bool isDeleted, string dataName, string dataValue)
        {
            using (var sqlCommand = NewSproc("Portal.InsertDriverMetaData"))
            {
                AddParameter(sqlCommand, "@DriverId", SqlDbType.Int, driverId);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@DataName", SqlDbType.VarChar, dataName);
                AddParameter(sqlCommand, "@DataValue", SqlDbType.VarChar, dataValue);

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        /// <summary>
        /// Reads the metadata pairs of a driver. showDeleted must be supplied.
        /// </summary>
        public DataTable SelectDriverMetaDataByDriverId(int driverId, bool showDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.SelectDriverMetaDataByDriverId"))
            {
                AddParameter(sqlCommand, "@DriverId", SqlDbType.Int, driverId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites the driver metadata pair identified by metaDataId. The name and the value are
        /// both replaced, so renaming a key is done here too.
        /// </summary>
        public void UpdateDriverMetaData(int metaDataId, int driverId, bool isDeleted, string dataName, string dataValue)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateDriverMetaData"))
            {
                AddParameter(sqlCommand, "@DriverMetaDataId", SqlDbType.Int, metaDataId);
                AddParameter(sqlCommand, "@DriverId", SqlDbType.Int, driverId);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@DataName", SqlDbType.VarChar, dataName);
                AddParameter(sqlCommand, "@DataValue", SqlDbType.VarChar, dataValue);

                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Records one name/value metadata pair for a vehicle and returns
        /// ExecuteScalar&lt;int&gt;'s value.
        /// </summary>
        public int InsertVehicleMetaData(int vehicleId, bool isDeleted, string dataName, string dataValue)
        {
            using (var sqlCommand = NewSproc("Portal.InsertVehicleMetaData"))
            {
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, vehicleId);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@DataName", SqlDbType.VarChar, dataName);
                AddParameter(sqlCommand, "@DataValue", SqlDbType.VarChar, dataValue);

                return ExecuteScalar<int>(sqlCommand);
            }
        }

        /// <summary>
        /// Reads the metadata pairs of a vehicle. showDeleted has no default.
        /// </summary>
        public DataTable SelectVehicleMetaDataByVehicleId(int vehicleId, bool showDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.SelectVehicleMetaDataByVehicleId"))
            {
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, vehicleId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites the vehicle metadata pair identified by metaDataId, with vehicle id, deleted
        /// flag, name and value.
        /// </summary>
        public void UpdateVehicleMetaData(int metaDataId, int vehicleId, bool isDeleted, string dataName, string dataValue)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateVehicleMetaData"))
            {
                AddParameter(sqlCommand, "@VehicleMetaDataId", SqlDbType.Int, metaDataId);
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, vehicleId);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@DataName", SqlDbType.VarChar, dataName);
                AddParameter(sqlCommand, "@DataValue", SqlDbType.VarChar, dataValue);

                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Records a document linked to a quote: name, print status, language, viewed and
        /// electronic-display flags, business purpose, deleted flag, creation date and three
        /// identifiers. Returns ExecuteScalar&lt;int&gt;'s value.
        /// </summary>
        public virtual int InsertPolicyDocuments(int QuoteId, string Name, string PrintStatus, string Language, bool IsViewed, bool IsElectronicDocumentDisplay, string BusinessPurpose, bool isDeleted, DateTime createdDate, int DiamondPolicyId, int DiamondPolicyImageNumber, string DiamondFormNumber)
        {
            using (var sqlCommand = NewSproc("Portal.InsertPolicyDocuments"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, QuoteId);
                AddParameter(sqlCommand, "@Name", SqlDbType.VarChar, Name);
                AddParameter(sqlCommand, "@PrintStatus", SqlDbType.VarChar, PrintStatus);
                AddParameter(sqlCommand, "@Language", SqlDbType.VarChar, Language);
                AddParameter(sqlCommand, "@IsViewed", SqlDbType.Bit, IsViewed);
                AddParameter(sqlCommand, "@IsElectronicDocumentDisplay", SqlDbType.Bit, IsElectronicDocumentDisplay);
                AddParameter(sqlCommand, "@BusinessPurpose", SqlDbType.VarChar, BusinessPurpose);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                // createdDate comes from the caller and is sent on every call as DateTime, so it
                // has to lie within the SQL datetime range; nothing here fills it with the current
                // time.
                AddParameter(sqlCommand, "@CreatedDate", SqlDbType.DateTime, createdDate);
                AddParameter(sqlCommand, "@DiamondPolicyId", SqlDbType.Int, DiamondPolicyId);
                AddParameter(sqlCommand, "@DiamondPolicyImageNumber", SqlDbType.Int, DiamondPolicyImageNumber);
                AddParameter(sqlCommand, "@DiamondFormNumber", SqlDbType.VarChar, DiamondFormNumber);
                return ExecuteScalar<int>(sqlCommand);
            }
        }

        public DataTable SelectDocumentsByPolicyId(int PolicyId, bool showDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.SelectPolicyDocumentsByPolicyId"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, PolicyId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }
        /// <summary>
        /// Rewrites every field of the document identified by DocumentId, createdDate included. To
        /// keep the stored creation time, a caller must pass the current value back.
        /// </summary>
        public virtual void UpdatePolicyDocuments(int DocumentId, int QuoteId, string Name, string PrintStatus, string Language, bool IsViewed, bool IsElectronicDocumentDisplay, string BusinessPurpose, bool isDeleted, DateTime createdDate, int DiamondPolicyId, int DiamondPolicyImageNumber, string DiamondFormNumber)
        {
            using (var sqlCommand = NewSproc("Portal.UpdatePolicyDocuments"))
            {
                AddParameter(sqlCommand, "@DocumentId", SqlDbType.Int, DocumentId);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, QuoteId);
                AddParameter(sqlCommand, "@Name", SqlDbType.VarChar, Name);
                AddParameter(sqlCommand, "@PrintStatus", SqlDbType.VarChar, PrintStatus);
                AddParameter(sqlCommand, "@Language", SqlDbType.VarChar, Language);
                AddParameter(sqlCommand, "@IsViewed", SqlDbType.Bit, IsViewed);
                AddParameter(sqlCommand, "@IsElectronicDocumentDisplay", SqlDbType.Bit, IsElectronicDocumentDisplay);
                AddParameter(sqlCommand, "@BusinessPurpose", SqlDbType.VarChar, BusinessPurpose);
                AddParameter(sqlCommand, "@CreatedDate", SqlDbType.DateTime, createdDate);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                AddParameter(sqlCommand, "@DiamondPolicyId", SqlDbType.Int, DiamondPolicyId);
                AddParameter(sqlCommand, "@DiamondPolicyImageNumber", SqlDbType.Int, DiamondPolicyImageNumber);
                AddParameter(sqlCommand, "@DiamondFormNumber", SqlDbType.VarChar, DiamondFormNumber);
                ExecuteNonQuery(sqlCommand);
            }
        }
        /// <summary>
        /// Records a validation result for a quote, with scope, subject id, approval state,
        /// approval date and approver, rule name, error message, deleted flag and field name, and
        /// returns ExecuteScalar&lt;int&gt;'s value.
        /// </summary>
        public virtual int CreateValidation(int QuoteId, int Scope, int SubjectId, bool IsApproved, DateTime DateApproved, int ApprovedBy, string RuleName, string ErrorMessage, bool IsDeleted, string field)
        {
            using (var sqlCommand = NewSproc("Portal.CreateValidation"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, QuoteId);
                AddParameter(sqlCommand, "@Scope", SqlDbType.Int, Scope);
                AddParameter(sqlCommand, "@SubjectId", SqlDbType.Int, SubjectId);
                AddParameter(sqlCommand, "@IsApproved", SqlDbType.Bit, IsApproved);
                // Only the exact DateTime minimum is filtered out, so an unapproved result leaves
                // @DateApproved off. ApprovedBy is still sent, zero included.
                if (DateApproved != DateTime.MinValue)
                {
                    AddParameter(sqlCommand, "@DateApproved", SqlDbType.DateTime, DateApproved);
                }
                AddParameter(sqlCommand, "@ApprovedBy", SqlDbType.Int, ApprovedBy);
                AddParameter(sqlCommand, "@RuleName", SqlDbType.VarChar, RuleName);
                AddParameter(sqlCommand, "@ErrorMessage", SqlDbType.VarChar, ErrorMessage);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, IsDeleted);
                AddParameter(sqlCommand, "@Field", SqlDbType.VarChar, field);
                return ExecuteScalar<int>(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites every field of the validation identified by ValidationId. Approving a result
        /// means passing IsApproved, DateApproved and ApprovedBy through this call.
        /// </summary>
        public virtual void UpdateValidation(int ValidationId, int QuoteId, int Scope, int SubjectId, bool IsApproved, DateTime DateApproved, int ApprovedBy, string RuleName, string ErrorMessage, bool IsDeleted, string field)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateValidation"))
            {
                AddParameter(sqlCommand, "@ValidationId", SqlDbType.Int, ValidationId);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, QuoteId);
                AddParameter(sqlCommand, "@Scope", SqlDbType.Int, Scope);
                AddParameter(sqlCommand, "@SubjectId", SqlDbType.Int, SubjectId);
                AddParameter(sqlCommand, "@IsApproved", SqlDbType.Bit, IsApproved);
                if (DateApproved != DateTime.MinValue)
                {
                    AddParameter(sqlCommand, "@DateApproved", SqlDbType.DateTime, DateApproved);
                }
                AddParameter(sqlCommand, "@ApprovedBy", SqlDbType.Int, ApprovedBy);
                AddParameter(sqlCommand, "@RuleName", SqlDbType.VarChar, RuleName);
                AddParameter(sqlCommand, "@ErrorMessage", SqlDbType.VarChar, ErrorMessage);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, IsDeleted);
                AddParameter(sqlCommand, "@Field", SqlDbType.VarChar, field);
                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Reads the validations of a quote. There is no showDeleted argument, so deleted rows are
        /// handled entirely by the procedure.
        /// </summary>
        public virtual DataTable SelectValidationsByQuoteId(int QuoteId)
        {
            using (var sqlCommand = NewSproc("Portal.SelectValidationsByQuoteId"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, QuoteId);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Records one existing damage on a vehicle, with an int estimate and a description,
        /// through Portal.InsertExistingDamage, and returns ExecuteScalar&lt;int&gt;'s value. The
        /// estimate is a whole-number Int, not a Decimal.
        /// </summary>
        public int InsertExistingDamages(int VehicleId, int DamageEstimate, string DamageDescription, bool IsDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.InsertExistingDamage"))
            {
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, VehicleId);
                AddParameter(sqlCommand, "@DamageEstimate", SqlDbType.Int, DamageEstimate);
                AddParameter(sqlCommand, "@DamageDescription", SqlDbType.VarChar, DamageDescription);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, IsDeleted);
                return ExecuteScalar<int>(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites every field of the damage record identified by ExistingDamageId, including the
        /// vehicle it belongs to.
        /// </summary>
        public void UpdateExistingDamage(int ExistingDamageId, int VehicleId, int DamageEstimate, string DamageDescription, bool IsDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateExistingDamage"))
            {
                AddParameter(sqlCommand, "@ExistingDamageId", SqlDbType.Int, ExistingDamageId);
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, VehicleId);
                AddParameter(sqlCommand, "@DamageEstimate", SqlDbType.Int, DamageEstimate);
                AddParameter(sqlCommand, "@DamageDescription", SqlDbType.VarChar, DamageDescription);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, IsDeleted);
                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Reads a single damage record by its id. The result is still a DataTable, so callers take
        /// its first row.
        /// </summary>
        public DataTable SelectExistingDamageByExistingDamageId(int ExistingDamageId)
        {
            using (var sqlCommand = NewSproc("Portal.SelectExistingDamageByExistingDamageId"))
            {
                AddParameter(sqlCommand, "@ExistingDamageId", SqlDbType.Int, ExistingDamageId);
                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Reads all damage records of a vehicle. No showDeleted value is passed.
        /// </summary>
        public DataTable SelectExistingDamageByVehicleId(int VehicleId)
        {
            using (var sqlCommand = NewSproc("Portal.SelectExistingDamageByVehicleId"))
            {
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, VehicleId);
                return FillTable(sqlCommand);
            }
        }
        /// <summary>
        /// Records an additional driver on a quote, with first and last name, action and match
        /// strings, deleted flag and an optional birth date, and returns ExecuteScalar&lt;int&gt;'s
        /// value.
        /// </summary>
        public int InsertAdditionalDriver(int QuoteId, string FirstName, string LastName, string Action, string Match, bool IsDeleted, DateTime? DateOfBirth)
        {
            using (var sqlCommand = NewSproc("Portal.InsertAdditionalDrivers"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, QuoteId);
                AddParameter(sqlCommand, "@FirstName", SqlDbType.VarChar, FirstName);
                AddParameter(sqlCommand, "@LastName", SqlDbType.VarChar, LastName);
                AddParameter(sqlCommand, "@Action", SqlDbType.VarChar, Action);
                AddParameter(sqlCommand, "@Match", SqlDbType.VarChar, Match);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, IsDeleted);
                // Both tests are needed. Without the null test, a null would pass the != check,
                // since null differs from MinValue, and would be sent. Without the minimum test,
                // the default date would be sent.
                if (DateOfBirth != null && DateOfBirth != DateTime.MinValue)
                {
                    AddParameter(sqlCommand, "@DateOfBirth", SqlDbType.DateTime, DateOfBirth);
                }
                return ExecuteScalar<int>(sqlCommand);
            }

        }
        /// <summary>
        /// Reads the additional drivers of a quote. It takes no showDeleted argument.
        /// </summary>
        public DataTable SelectAdditionalDriversByQuoteId(int QuoteId)
        {
            using (var sqlCommand = NewSproc("Portal.SelectAdditionalDriversByQuoteId"))
            {
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, QuoteId);
                return FillTable(sqlCommand);
            }
        }
        /// <summary>
        /// Rewrites every field of the additional driver identified by DriverId. The optional birth
        /// date follows the same null-or-minimum rule as the insert.
        /// </summary>
        public void UpdateAdditionalDriver(int DriverId, int QuoteId, string FirstName, string LastName, string Action, string Match, bool IsDeleted, DateTime? DateOfBirth)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateAdditionalDrivers"))
            {
                AddParameter(sqlCommand, "@DriverId", SqlDbType.Int, DriverId);
                AddParameter(sqlCommand, "@QuoteId", SqlDbType.Int, QuoteId);
                AddParameter(sqlCommand, "@FirstName", SqlDbType.VarChar, FirstName);
                AddParameter(sqlCommand, "@LastName", SqlDbType.VarChar, LastName);
                AddParameter(sqlCommand, "@Action", SqlDbType.VarChar, Action);
                AddParameter(sqlCommand, "@Match", SqlDbType.VarChar, Match);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, IsDeleted);
                if (DateOfBirth != null && DateOfBirth != DateTime.MinValue)
                {
                    AddParameter(sqlCommand, "@DateOfBirth", SqlDbType.DateTime, DateOfBirth);
                }
                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Records a violation for an additional driver, with source, incident date, optional
        /// conviction date, deleted flag and list entry, and returns ExecuteScalar&lt;int&gt;'s
        /// value.
        /// </summary>
        public int InsertAdditionalDriverViolation(int DriverId, int SourceId, DateTime IncidentDate, DateTime? ConvictionDate, bool IsDeleted,int ViolationListId)
        {
            using (var sqlCommand = NewSproc("Portal.InsertAdditionalDriverViolations"))
            {
                AddParameter(sqlCommand, "@DriverId", SqlDbType.Int, DriverId);
                AddParameter(sqlCommand, "@SourceId", SqlDbType.Int, SourceId);
                AddParameter(sqlCommand, "@IncidentDate", SqlDbType.DateTime, IncidentDate);
                // ConvictionDate is handed to AddParameter as is, null included, with no cutoff.
                // IncidentDate, a plain DateTime, is sent on every call.
                AddParameter(sqlCommand, "@ConvictionDate", SqlDbType.DateTime, ConvictionDate);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, IsDeleted);
                AddParameter(sqlCommand, "@ViolationListId", SqlDbType.Int, ViolationListId);
                return ExecuteScalar<int>(sqlCommand);
            }
        }

        /// <summary>
        /// Reads the violations of an additional driver, keyed by that driver's id, with no
        /// showDeleted argument.
        /// </summary>
        public DataTable SelectAdditionalDriverViolationsByDriverId(int DriverId)
        {
            using (var sqlCommand = NewSproc("Portal.SelectAdditionalDriverViolationsByDriverId"))
            {
                AddParameter(sqlCommand, "@DriverId", SqlDbType.Int, DriverId);
                return FillTable(sqlCommand);
            }
        }
        /// <summary>
        /// Rewrites every field of the additional driver violation identified by ViolationId,
        /// binding both dates the same way as the insert.
        /// </summary>
        public void UpdateAdditionalDriverViolation(int ViolationId, int DriverId, int SourceId, DateTime IncidentDate, DateTime? ConvictionDate, bool IsDeleted, int ViolationListId)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateAdditionalDriverViolations"))
            {
                AddParameter(sqlCommand, "@ViolationId", SqlDbType.Int, ViolationId);
                AddParameter(sqlCommand, "@DriverId", SqlDbType.Int, DriverId);
                AddParameter(sqlCommand, "@SourceId", SqlDbType.Int, SourceId);
                AddParameter(sqlCommand, "@IncidentDate", SqlDbType.DateTime, IncidentDate);
                AddParameter(sqlCommand, "@ConvictionDate", SqlDbType.DateTime, ConvictionDate);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, IsDeleted);
                AddParameter(sqlCommand, "@ViolationListId", SqlDbType.Int, ViolationListId);
                ExecuteNonQuery(sqlCommand);
            }
        }

        /// <summary>
        /// Records one symbol value, as text, of a given symbol type for a vehicle, and returns
        /// ExecuteScalar&lt;int&gt;'s value. The signature order is vehicleId, then
        /// vehicleSymbolTypeId.
        /// </summary>
        public int InsertVehicleSymbol(int vehicleId, int vehicleSymbolTypeId, string value, bool isDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.InsertVehicleSymbol"))
            {
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, vehicleId);
                AddParameter(sqlCommand, "@VehicleSymbolTypeId", SqlDbType.Int, vehicleSymbolTypeId);
                AddParameter(sqlCommand, "@Value", SqlDbType.VarChar, value);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);
                return ExecuteScalar<int>(sqlCommand);
            }
        }

        /// <summary>
        /// Reads the symbols of a vehicle into a DataTable. showDeleted must be passed.
        /// </summary>
        public DataTable SelectVehicleSymbolsByVehicleId(int vehicleId, bool showDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.SelectVehicleSymbolsByVehicleId"))
            {
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, vehicleId);
                AddParameter(sqlCommand, "@ShowDeleted", SqlDbType.Bit, showDeleted);

                return FillTable(sqlCommand);
            }
        }

        /// <summary>
        /// Rewrites the symbol identified by vehicleSymbolId. Here the type id comes before
        /// vehicleId in the signature, the reverse of InsertVehicleSymbol. Both are ints, so a
        /// positional caller copying the insert's order still compiles and sends each id under the
        /// other's name.
        /// </summary>
        public void UpdateVehicleSymbol(int vehicleSymbolId, int vehicleSymbolTypeId, int vehicleId, string value, bool isDeleted)
        {
            using (var sqlCommand = NewSproc("Portal.UpdateVehicleSymbol"))
            {
                AddParameter(sqlCommand, "@VehicleSymbolId", SqlDbType.Int, vehicleSymbolId);
                AddParameter(sqlCommand, "@VehicleId", SqlDbType.Int, vehicleId);
                AddParameter(sqlCommand, "@VehicleSymbolTypeId", SqlDbType.Int, vehicleSymbolTypeId);
                AddParameter(sqlCommand, "@Value", SqlDbType.VarChar, value);
                AddParameter(sqlCommand, "@IsDeleted", SqlDbType.Bit, isDeleted);

                ExecuteNonQuery(sqlCommand);
            }
        }

    }
}
