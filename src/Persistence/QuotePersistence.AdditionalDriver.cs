/*
 * Maps quote additional-driver rows to IAdditionalDriver objects and forwards driver and violation
 * fields to the matching Layer calls. Reads go Layer, then DataTable, then one built object per
 * row; drivers also get their license info attached by driver id. Violations are saved through
 * SaveAdditionalDriverViolation, which inserts or updates depending on ViolationId. The select
 * methods return null rather than an empty list when the table has no rows.
 */
using System;
using System.Collections.Generic;
using CysaRio.Framework.Entities;
using CysaRio.Framework;
using System.Data.SqlClient;
using System.Data.Common;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Providers;
using System.Data;
using System.Dynamic;
using CysaRio.Helpers;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {

        /// <summary>
        /// Fills each property only when its column exists and is non-null, so absent columns leave
        /// whatever value the located instance starts with.
        /// </summary>
        private IAdditionalDriver BuildAdditionalDriver(DataRow row)
        {

            // Member access on dr is bound at run time, so a column whose value cannot convert to
            // the property type fails when assigned rather than at compile time.
            dynamic dr = row.AsDynamic();
            // Each call gets its own instance from Locator, so every row maps to a separate driver
            // object.
            var additionalDriver = Locator.GetService<IAdditionalDriver>();


            // The row's DriverId column feeds AdditionalDriverId, the id later used to load
            // license info and to key updates.
            if (!row.IsNullOrMissing("DriverId"))
               additionalDriver.AdditionalDriverId = dr.DriverId;

            if (!row.IsNullOrMissing("QuoteId"))
                additionalDriver.QuoteId = dr.QuoteId;

            if (!row.IsNullOrMissing("FirstName"))
                additionalDriver.FirstName = dr.FirstName;

            if (!row.IsNullOrMissing("LastName"))
                additionalDriver.LastName = dr.LastName;

            if (!row.IsNullOrMissing("Action"))
                additionalDriver.Action = dr.Action;

            if (!row.IsNullOrMissing("Match"))
                additionalDriver.Match = dr.Match;

            if (!row.IsNullOrMissing("IsDeleted"))
                additionalDriver.IsDeleted = dr.IsDeleted;

            if (!row.IsNullOrMissing("DateAdded"))
                additionalDriver.DateAdded = dr.DateAdded;

            if (!row.IsNullOrMissing("LastModified"))
                additionalDriver.LastModified = dr.LastModified;

            if (!row.IsNullOrMissing("DateOfBirth"))
                additionalDriver.DateOfBirth = dr.DateOfBirth;

            return additionalDriver;

        }

        /// <summary>
        /// Sends the editable fields keyed by AdditionalDriverId; DateAdded and LastModified are
        /// not passed, so this call never writes them from the object.
        /// </summary>
        public void UpdateAdditionalDriver(IAdditionalDriver additionalDriver)
        {
            Layer.UpdateAdditionalDriver(additionalDriver.AdditionalDriverId,
                  additionalDriver.QuoteId,
                  additionalDriver.FirstName,
                  additionalDriver.LastName,
                  additionalDriver.Action,
                  additionalDriver.Match,
                  additionalDriver.IsDeleted,
                  additionalDriver.DateOfBirth);
        }

        public List<IAdditionalDriver> SelectAdditionalDriverByQuoteId(int quoteId)
        {
            
            DataTable dt = Layer.SelectAdditionalDriversByQuoteId(quoteId);
            // Callers receive null, not an empty list, when no drivers exist for the quote, and
            // must check before iterating.
            if (dt.IsNullOrEmpty()) return null;

            List<IAdditionalDriver> lst = new List<IAdditionalDriver>();
            foreach (DataRow dr in dt.Rows)
            {
                lst.Add(BuildAdditionalDriver(dr));
            }

            // Runs after every row is built and makes one license lookup per driver, so three
            // drivers mean three extra calls.
            lst.ForEach(X =>
            {
                X.LicenseInfo = SelectLicenseByDriverId(X.AdditionalDriverId);
            });

            return lst;

        }

        public virtual void SaveAdditionalDriverViolation(IViolation additionalDriverViolation)
        {

            // A ViolationId of 0 marks a violation not yet stored; for example, a new violation
            // with id 0 is inserted, while one with id 15 is updated.
            if (additionalDriverViolation.ViolationId == 0)
            {
                InsertAdditionalDriversViolation(additionalDriverViolation);
                return;
            }

            UpdateAdditionalDriversViolation(additionalDriverViolation);

        }
     
        public int InsertAdditionalDriversViolation(IViolation additionalDriverViolation)
        {

            // The id returned by the insert is written back onto the object, so saving it again
            // goes down the update path instead of inserting a duplicate.
            additionalDriverViolation.ViolationId = Layer.InsertAdditionalDriverViolation(
                                                                     additionalDriverViolation.DriverId,
                                                                     additionalDriverViolation.SourceId,
                                                                     additionalDriverViolation.IncidentDate,
                                                                     additionalDriverViolation.ConvictionDate,
                                                                     additionalDriverViolation.IsDeleted,
                                                                     additionalDriverViolation.ViolationListId
                                                                     );
            return additionalDriverViolation.ViolationId;
        }

        public List<IViolation> SelectAdditionalDriversViolationByDriverId(int driverId)
        {
            
            DataTable dt = Layer.SelectAdditionalDriverViolationsByDriverId(driverId);
            // Same rule as the driver lookup: no violation rows yields null.
            if (dt.IsNullOrEmpty()) return null;

            List<IViolation> lst = new List<IViolation>();
            foreach (DataRow dr in dt.Rows)
            {
                lst.Add(BuildAdditionalDriverViolation(dr));
            }

            return lst;
        }

        public void UpdateAdditionalDriversViolation(IViolation additionalDriverViolation)
        {
            // ViolationId selects the record, so it must already hold the id assigned at insert.
            Layer.UpdateAdditionalDriverViolation(additionalDriverViolation.ViolationId,
                                                   additionalDriverViolation.DriverId,
                                                   additionalDriverViolation.SourceId,
                                                   additionalDriverViolation.IncidentDate,
                                                   additionalDriverViolation.ConvictionDate,
                                                   additionalDriverViolation.IsDeleted,
                                                   additionalDriverViolation.ViolationListId
                                                   );

        }
    }
}
