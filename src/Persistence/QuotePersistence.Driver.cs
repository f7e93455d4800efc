/*
 * Turns a database row of quote driver data into an IDriver entity for QuotePersistence.
 * BuildDriver gets a driver instance from the service locator, then copies each known column onto
 * the property of the same name, but only when the row has that column and its value is not null.
 * Because of that check, a query that selects only some of the columns still maps without error.
 * The TaxId column alone goes through Decode before it is assigned. The method is virtual, so a
 * derived persistence class can change the mapping.
 */
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Helpers;
using System.Data;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        public virtual IDriver BuildDriver(DataRow row)
        {
            // Each value is read from r by member name, so the column name in the guard and the
            // member read below it must match.
            var r = row.AsDynamic();
            // The instance comes from the locator rather than a constructor, so its concrete type
            // is whatever is registered for IDriver. Any property whose column is absent or null
            // keeps that instance's initial value.
            var driver = ServiceLocator.Instance().GetService<IDriver>();

            if (!row.IsNullOrMissing("QuoteId"))
                driver.QuoteId = r.QuoteId;
            if (!row.IsNullOrMissing("DriverNumber"))
                driver.DriverNumber = r.DriverNumber;
            if (!row.IsNullOrMissing("DriverId"))
                driver.DriverId = r.DriverId;
            if (!row.IsNullOrMissing("FirstName"))
                driver.FirstName = r.FirstName;
            if (!row.IsNullOrMissing("MiddleName"))
                driver.MiddleName = r.MiddleName;
            if (!row.IsNullOrMissing("LastName"))
                driver.LastName = r.LastName;
            if (!row.IsNullOrMissing("Suffix"))
                driver.Suffix = r.Suffix;
            if (!row.IsNullOrMissing("DateOfBirth"))
                driver.DateOfBirth = r.DateOfBirth;
            if (!row.IsNullOrMissing("Gender"))
                driver.Gender = r.Gender;
            if (!row.IsNullOrMissing("MaritalStatusId"))
                driver.MaritalStatusId = r.MaritalStatusId;
            if (!row.IsNullOrMissing("RelationshipId"))
                driver.RelationshipId = r.RelationshipId;
            if (!row.IsNullOrMissing("IsExcluded"))
                driver.IsExcluded = r.IsExcluded;
            if (!row.IsNullOrMissing("IsDeleted"))
                driver.IsDeleted = r.IsDeleted;
            if (!row.IsNullOrMissing("Uuid"))
                driver.Uuid = r.Uuid;
            if (!row.IsNullOrMissing("LastModified"))
                driver.LastModified = r.LastModified;
            if (!row.IsNullOrMissing("DateAdded"))
                driver.DateAdded = r.DateAdded;
            if (!row.IsNullOrMissing("OccupationalStatusId"))
                driver.OccupationalStatusId = r.OccupationalStatusId;
            if (!row.IsNullOrMissing("SR22Requested"))
                driver.SR22Requested = r.SR22Requested;
            // TaxId is the only column that is transformed on read. Its stored form is passed
            // through Decode before it reaches the entity.
            if (!row.IsNullOrMissing("TaxId"))
                driver.TaxId = Decode(r.TaxId);
            if (!row.IsNullOrMissing("MVRStatusId"))
                driver.MVRStatusId = r.MVRStatusId;
            if (!row.IsNullOrMissing("IsDistantStudent"))
                driver.IsDistantStudent = r.IsDistantStudent;
            if (!row.IsNullOrMissing("IsGoodDriver"))
                driver.IsGoodDriver = r.IsGoodDriver;
            if (!row.IsNullOrMissing("IsGoodStudent"))
                driver.IsGoodStudent = r.IsGoodStudent;
            if (!row.IsNullOrMissing("IsTrainingCredit"))
                driver.IsTrainingCredit = r.IsTrainingCredit;
            if (!row.IsNullOrMissing("TrainingCompletionDate"))
                driver.TrainingCompletionDate = r.TrainingCompletionDate;
            if (!row.IsNullOrMissing("EmployerName"))
                driver.EmployerName = r.EmployerName;
            if (!row.IsNullOrMissing("EmployerAddress"))
                driver.EmployerAddress = r.EmployerAddress;
            if (!row.IsNullOrMissing("EmployerCity"))
                driver.EmployerCity = r.EmployerCity;
            if (!row.IsNullOrMissing("EmployerState"))
                driver.EmployerState = r.EmployerState;
            if (!row.IsNullOrMissing("EmployerPostalCode"))
                driver.EmployerPostalCode = r.EmployerPostalCode;
            if (!row.IsNullOrMissing("MatureDriverCourseCertificate"))
                driver.MatureDriverCourseCertificate = r.MatureDriverCourseCertificate;

            // Returns the same instance obtained from the locator, with only the columns present
            // in the row filled in.
            return driver;
        }
    }
}
