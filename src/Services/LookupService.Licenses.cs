/*
 * Serves per-program reference data (insured types, license statuses, license types, marital
 * statuses, modifier types) from the persistence layer. Each list method passes the program id
 * straight through, and each single-item method fetches that whole list again and picks one entry
 * by numeric id or by code, so nothing is kept here between calls.
 */
using CysaRio.Framework.Services;
using CysaRio.Framework.Persistence;
using System.Collections.Generic;
using System.Linq;

namespace CysaRio.AlmeLio.Services
{
    public partial class LookupService : ILookupService
    {
        public virtual dynamic GetInsuredType(int id, int programId)
        {
            var result = persistence.GetInsuredTypes(programId);

            // A null list from persistence yields null, so callers get the same result as for an
            // unmatched id.
            if (result == null)
                return null;

            // Properties on the dynamic items are bound at runtime, so an item without
            // InsuredTypeId throws instead of failing to compile; with duplicate ids, the first in
            // list order wins.
            return result.FirstOrDefault(X => X.InsuredTypeId == id);
        }
        public virtual dynamic GetInsuredType(string code, int programId)
        {
            var result = persistence.GetInsuredTypes(programId);

            if (result == null)
                return null;

            // If Code holds strings, == compares them exactly and case-sensitively, so "ab" does
            // not match "AB"; no match returns null.
            return result.FirstOrDefault(X => X.Code == code);
        }

        public virtual List<dynamic> GetLicenseStatuses(int programId)
        {
            return persistence.GetLicenseStatuses(programId);
        }
        public virtual dynamic GetLicenseStatus(int id, int programId)
        {
            // Goes through the virtual list method, so a subclass overriding GetLicenseStatuses
            // also changes what these lookups search.
            return GetLicenseStatuses(programId).FirstOrDefault(X => X.LicenseStatusId == id);
        }
        public virtual dynamic GetLicenseStatus(string code, int programId)
        {
            return GetLicenseStatuses(programId).FirstOrDefault(X => X.Code == code);
        }

        public virtual List<dynamic> GetLicenseTypes(int programId)
        {
            return persistence.GetLicenseTypes(programId);
        }
        public virtual dynamic GetLicenseType(int id, int programId)
        {
            return GetLicenseTypes(programId).FirstOrDefault(X => X.LicenseTypeId == id);
        }
        public virtual dynamic GetLicenseType(string code, int programId)
        {
            return GetLicenseTypes(programId).FirstOrDefault(X => X.Code == code);
        }

        public virtual List<dynamic> GetMaritalStatuses(int programId)
        {
            return persistence.GetMaritalStatuses(programId);
        }
        public virtual dynamic GetMaritalStatus(int id, int programId)
        {
            return GetMaritalStatuses(programId).FirstOrDefault(X => X.MaritalStatusId == id);
        }
        public virtual dynamic GetMaritalStatus(string code, int programId)
        {
            return GetMaritalStatuses(programId).FirstOrDefault(X => X.Code == code);
        }

        public virtual List<dynamic> GetModifierTypes(int programId)
        {
            return persistence.GetModifierTypes(programId);
        }
        public virtual dynamic GetModifierType(int id, int programId)
        {
            return GetModifierTypes(programId).FirstOrDefault(X => X.ModifierTypeId == id);
        }
    }
}
