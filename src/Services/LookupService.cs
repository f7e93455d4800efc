using CysaRio.Framework;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Services;
using System.Collections.Generic;
using System.Linq;

namespace CysaRio.AlmeLio.Services
{
    public partial class LookupService : ILookupService
    {
        /// <summary>
        /// Resolved at construction, so ILookupPersistence must already be registered with the
        /// locator before this service is created.
        /// </summary>
        private readonly ILookupPersistence persistence = ServiceLocator.Instance().GetService<ILookupPersistence>();

        // Get specific FSC Mapping for an ITCDescription and State
        public dynamic GetFSCMapping(string itcDescription, string state)
        {
            // Matches on display text rather than a code; returns null when nothing matches and
            // the first entry when several do.
            return persistence.GetFSCMappings().FirstOrDefault(X => X.FSCDisplay == itcDescription && X.State == state);
        }

        // Get all FSC Mappings
        public List<dynamic> GetFSCMappings()
        {
            return persistence.GetFSCMappings();
        }
        
        // Get all policy image statuses
        public List<dynamic> GetPolicyImageStatuses(int programId = 0)
        {
            return persistence.GetPolicyImageStatuses(programId);
        }

        // Get single policy image status based upon the id
        public dynamic GetPolicyImageStatus(int id, int programId)
        {
            // Scans the program's full status list on each call; null when the id is absent.
            return persistence.GetPolicyImageStatuses(programId).FirstOrDefault(X => X.PolicyImageStatusId == id);
        }

        // Get single policy image status based upon the status code
        public dynamic GetPolicyImageStatus(string code, int programId)
        {
            return persistence.GetPolicyImageStatuses(programId).FirstOrDefault(X => X.Code == code);
        }
    }
}
