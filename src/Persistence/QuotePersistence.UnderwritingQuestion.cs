/*
 * Turns one DataRow into an underwriting-question object obtained from the service locator. Each
 * known column is copied only when the row has it and it is not null, so absent columns leave the
 * object's existing values in place.
 */
using System.Data;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Helpers;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        public virtual IUnderwritingQuestion BuildUnderwritingQuestion(DataRow row)
        {
            // The dynamic view lets columns be read by name, so a mismatch between a column's type
            // and its property's type surfaces only at run time.
            dynamic r = row.AsDynamic();
            var result = ServiceLocator.Instance().GetService<IUnderwritingQuestion>();

            // The same guard repeats for every column, so a query that selects only some columns
            // still builds an object.
            if (!row.IsNullOrMissing("UnderwritingQuestionId"))
            {
                result.UnderwritingQuestionId = r.UnderwritingQuestionId;
            }
            if (!row.IsNullOrMissing("QuoteId"))
            {
                result.QuoteId = r.QuoteId;
            }
            if (!row.IsNullOrMissing("QuestionListId"))
            {
                result.QuestionListId = r.QuestionListId;
            }
            if (!row.IsNullOrMissing("Answer"))
            {
                result.Answer = r.Answer;
            }
            if (!row.IsNullOrMissing("Comments"))
            {
                result.Comments = r.Comments;
            }
            if (!row.IsNullOrMissing("IsDeleted"))
            {
                result.IsDeleted = r.IsDeleted;
            }
            if (!row.IsNullOrMissing("DateAdded"))
            {
                result.DateAdded = r.DateAdded;
            }
            if (!row.IsNullOrMissing("LastModified"))
            {
                result.LastModified = r.LastModified;
            }
            if (!row.IsNullOrMissing("IsProducer"))
            {
                result.IsProducer = r.IsProducer;
            }

            // The object is returned even when no column matched.
            return result;
        }
    }
}
