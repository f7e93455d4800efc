/*
 * Finds single lookup records by numeric id or by code by fetching a whole list and taking the
 * first match in memory. Lists scoped to a program (body types, payment plans, underwriting
 * questions and additional interest types) come straight from persistence for the given program
 * id. The single-item getters call those virtual list methods, so overriding a list method also
 * changes what they find.
 */
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Services;
using System.Collections.Generic;
using System.Linq;

namespace CysaRio.AlmeLio.Services
{
    public partial class LookupService : ILookupService
    {
        /// <summary>
        /// Returns null when no version has this id. If ids repeat, the first one in list order
        /// wins.
        /// </summary>
        public virtual dynamic GetProgramVersion(int id) {
            return GetProgramVersions().FirstOrDefault(X => X.ProgramVersionId == id);
        }

        public virtual dynamic GetProgramVersion(string code) {
            return GetProgramVersions().FirstOrDefault(X => X.Code == code);
        }

        public virtual dynamic GetReportStatus(int id) {
            return GetReportStatuses().FirstOrDefault(X => X.ReportStatusId == id);
        }

        public virtual dynamic GetReportStatus(string code) {
            return GetReportStatuses().FirstOrDefault(X => X.Code == code);
        }

        public virtual List<dynamic> GetBodyTypes(int programId) {
            return persistence.GetBodyTypes(programId);
        }

        public virtual List<dynamic> GetPaymentPlans(int programId) {
            return persistence.GetPaymentPlans(programId);
        }

        public virtual dynamic GetPaymentPlan(int id, int programId) {
            // Calls GetPaymentPlans again on every lookup, so a plan is only found within that
            // programId's list.
            return GetPaymentPlans(programId).FirstOrDefault(X => X.PaymentPlanListId == id);
        }

        public virtual dynamic GetPaymentPlan(string code, int programId) {
            return GetPaymentPlans(programId).FirstOrDefault(X => X.Code == code);
        }

        public virtual List<dynamic> GetUnderwritingQuestions(int programId) {
            return persistence.GetUnderwritingQuestions(programId);
        }

        public virtual dynamic GetUnderwritingQuestion(int id, int programId) {
            return GetUnderwritingQuestions(programId).FirstOrDefault(X => X.UnderwritingQuestionId == id);
        }

        public virtual dynamic GetUnderwritingQuestion(string code, int programId) {
            // Compares Code with ==, so when Code holds a string the case must match exactly.
            return GetUnderwritingQuestions(programId).FirstOrDefault(X => X.Code == code);
        }

        public virtual List<dynamic> GetAdditionalInterestTypes(int programId) {
            return persistence.GetAdditionalInterestTypes(programId);
        }

        public virtual dynamic GetAdditionalInterestType(int id, int programId) {
            return GetAdditionalInterestTypes(programId).FirstOrDefault(X => X.AdditionalInterestTypeId == id);
        }
    }
}
