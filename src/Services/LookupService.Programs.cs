using System.Collections.Generic;
using System.Linq;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Services;
 

namespace CysaRio.AlmeLio.Services
{
    public partial class LookupService : ILookupService
    {
        /// <summary>
        /// Picks the first entry whose Code equals the given code from the program's modifier-type
        /// list, or returns null when none matches; with duplicate codes the earliest in list order
        /// wins.
        /// </summary>
        public virtual dynamic GetModifierType(string code, int programId)
        {
            return GetModifierTypes(programId).FirstOrDefault(X => X.Code == code);
        }

        /// <summary>
        /// Each single-item occupational-status lookup below calls this virtual method anew on
        /// every call, so an override here also changes what both GetOccupationalStatus overloads
        /// return.
        /// </summary>
        public virtual List<dynamic> GetOccupationalStatuses(int programId)
        {
            return persistence.GetOccupationalStatuses(programId);
        }

        public virtual dynamic GetOccupationalStatus(int id, int programId)
        {
            // Members are bound at runtime through dynamic, so an item lacking
            // OccupationalStatusId fails only when evaluated, not at compile time.
            return GetOccupationalStatuses(programId).FirstOrDefault(X => X.OccupationalStatusId == id);
        }

        /// <summary>
        /// When Code holds a string, the match is exact and case-sensitive.
        /// </summary>
        public virtual dynamic GetOccupationalStatus(string code, int programId)
        {
            return GetOccupationalStatuses(programId).FirstOrDefault(X => X.Code == code);
        }

        public virtual dynamic GetPerformanceType(int id, int programId)
        {
            return GetPerformanceTypes(programId).FirstOrDefault(X => X.PerformanceTypeId == id);
        }

        public virtual dynamic GetPerformanceType(string code, int programId)
        {
            return GetPerformanceTypes(programId).FirstOrDefault(X => X.Code == code);
        }

        public virtual dynamic GetPrimaryUseType(int id, int programId)
        {
            return GetPrimaryUseTypes(programId).FirstOrDefault(X => X.PrimaryUseTypeId == id);
        }

        public virtual dynamic GetPrimaryUseType(string code, int programId)
        {
            return GetPrimaryUseTypes(programId).FirstOrDefault(X => X.Code == code);
        }

        public virtual List<dynamic> GetPrograms()
        {
            return persistence.GetPrograms();
        }

        /// <summary>
        /// Reads persistence directly rather than the virtual GetPrograms, so an override of
        /// GetPrograms does not affect this lookup or GetProgram(string).
        /// </summary>
        public virtual dynamic GetProgram(int id)
        {
            return persistence.GetPrograms().FirstOrDefault(X => X.ProgramId == id);
        }

        public virtual dynamic GetProgram(string code)
        {
            return persistence.GetPrograms().FirstOrDefault(X => X.Code == code);
        }

        /// <summary>
        /// Passes the persistence result through unchanged, with no filtering by program.
        /// </summary>
        public virtual List<dynamic> GetProgramVersions()
        {
            return persistence.GetProgramVersions();
        }
    }
}
